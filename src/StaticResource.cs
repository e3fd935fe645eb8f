namespace Oblenor.Localization
{
    /// <summary>
    ///     Keys of the texts that RotateDialog reads from the resources
    /// </summary>
    public static class StaticResource
    {
        public const string IDS_ANGULAR = "IDS_ANGULAR";
        public const string IDS_CLOCKWISE = "IDS_CLOCKWISE";
        public const string IDS_UPSIDEDOWN = "IDS_UPSIDEDOWN";
        public const string IDS_ANTICLOCKWISE = "IDS_ANTICLOCKWISE";
        public const string IDS_OK = "IDS_OK";
        public const string IDS_CANCEL = "IDS_CANCEL";
        public const string IDS_INVALIDENTRY = "IDS_INVALIDENTRY";
    }
}
