/*
 * Gives the rest of the program typed, static access to one embedded resource set. Each getter
 * asks a single ResourceManager, created lazily and then shared, for one named entry, and passes
 * it the culture held in a shared static field. SetCulture changes that field for all later
 * lookups. Until SetCulture is called the field is null, so lookups follow the calling thread's
 * current UI culture. Most keys are literal names, but the OK, Cancel, invalid-entry and
 * rotation-caption getters use StaticResource constants, which are the same keys RotateDialog
 * reads through the manager it is handed. Only GetLocalizedImage returns something other than
 * text.
 */
using Oblenor.Localization;


/// <summary>
///   A strongly-typed resource class, for looking up localized strings, etc.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal sealed class ResourceStrings {
    
    /// <summary>
    /// GetResourceManager creates this on first use, and every getter then reuses it. No member of
    /// the class resets it, so the base name and assembly stay fixed for the life of the process.
    /// </summary>
    private static global::System.Resources.ResourceManager resourceMan;
    
    /// <summary>
    /// The culture passed to every lookup. It stays null until SetCulture runs, and a null culture
    /// makes ResourceManager use the calling thread's CurrentUICulture.
    /// </summary>
    private static global::System.Globalization.CultureInfo resourceCulture;
    
    /// <summary>
    /// All members are static, so an instance carries no state and the constructor has nothing to
    /// do.
    /// </summary>
    internal ResourceStrings() {
    }
    
    /// <summary>
    ///   Returns the cached ResourceManager instance used by this class.
    /// </summary>
    internal static global::System.Resources.ResourceManager GetResourceManager() {
        // This is a plain null test by reference, which no operator overload can change. The
        // manager is built only when the first getter runs.
        if (object.ReferenceEquals(resourceMan, null)) {
            // The manager reads the set named ImageRotater.Properties.Resources from the assembly
            // that contains this class. If no set exists under that name, ResourceManager raises
            // the error at the first GetString or GetObject call, not here.
            global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ImageRotater.Properties.Resources", typeof(ResourceStrings).Assembly);
            // The manager is built in a local before it is stored, so the field is only ever given
            // a fully constructed manager.
            resourceMan = temp;
        }
        return resourceMan;
    }
    
    /// <summary>
    ///   Returns the culture used for all resource lookups of this class.
    /// </summary>
    internal static global::System.Globalization.CultureInfo GetCulture() {
        // Returns null until SetCulture has been called; a null culture here means lookups use the
        // thread's UI culture.
        return resourceCulture;
    }
    
    /// <summary>
    ///   Overrides the current thread's CurrentUICulture property for all
    ///   resource lookups using this strongly typed resource class.
    /// </summary>
    internal static void SetCulture(global::System.Globalization.CultureInfo value) {
        // Because the field is static, the change applies to the next lookup on any thread.
        // Passing null restores the thread-culture default. Strings fetched earlier keep their old
        // language.
        resourceCulture = value;
    }
    
    /// <summary>
    /// Every numbered text getter works the same way. It looks up the entry named by the literal in
    /// resourceCulture, falls back to the neutral resources when that culture has no entry, and
    /// returns null when no set holds the name.
    /// </summary>
    internal static string GetLocalizedText01() {
        return GetResourceManager().GetString("LocalizedText01", resourceCulture);
    }
    
    /// <summary>
    /// Each call does a fresh lookup and nothing is cached per key here, so a culture set through
    /// SetCulture is seen by the very next call.
    /// </summary>
    internal static string GetLocalizedText02() {
        return GetResourceManager().GetString("LocalizedText02", resourceCulture);
    }
    
    internal static string GetLocalizedText03() {
        return GetResourceManager().GetString("LocalizedText03", resourceCulture);
    }
    
    internal static string GetCancelText() {
        // This getter is keyed by a StaticResource constant rather than a literal. RotateDialog
        // reads the same key to label its Cancel button, so both depend on that one constant.
        return GetResourceManager().GetString(StaticResource.IDS_CANCEL, resourceCulture);
    }
    
    internal static string GetLocalizedText05() {
        return GetResourceManager().GetString("LocalizedText05", resourceCulture);
    }
    
    internal static string GetLocalizedText06() {
        return GetResourceManager().GetString("LocalizedText06", resourceCulture);
    }
    
    internal static string GetLocalizedText07() {
        return GetResourceManager().GetString("LocalizedText07", resourceCulture);
    }
    
    internal static string GetLocalizedText08() {
        return GetResourceManager().GetString("LocalizedText08", resourceCulture);
    }
    
    internal static string GetLocalizedText09() {
        return GetResourceManager().GetString("LocalizedText09", resourceCulture);
    }
    
    internal static string GetLocalizedText10() {
        return GetResourceManager().GetString("LocalizedText10", resourceCulture);
    }
    
    internal static string GetLocalizedText11() {
        return GetResourceManager().GetString("LocalizedText11", resourceCulture);
    }
    
    internal static string GetLocalizedText12() {
        return GetResourceManager().GetString("LocalizedText12", resourceCulture);
    }
    
    internal static string GetLocalizedText13() {
        return GetResourceManager().GetString("LocalizedText13", resourceCulture);
    }
    
    internal static string GetLocalizedText14() {
        return GetResourceManager().GetString("LocalizedText14", resourceCulture);
    }
    
    internal static string GetLocalizedText15() {
        return GetResourceManager().GetString("LocalizedText15", resourceCulture);
    }
    
    internal static string GetLocalizedText16() {
        return GetResourceManager().GetString("LocalizedText16", resourceCulture);
    }
    
    internal static string GetLocalizedText17() {
        return GetResourceManager().GetString("LocalizedText17", resourceCulture);
    }
    
    /// <summary>
    /// RotateDialog shows this text in a message box when the typed angle does not parse as an
    /// integer.
    /// </summary>
    internal static string GetInvalidEntryText() {
        return GetResourceManager().GetString(StaticResource.IDS_INVALIDENTRY, resourceCulture);
    }
    
    internal static string GetLocalizedText19() {
        return GetResourceManager().GetString("LocalizedText19", resourceCulture);
    }
    
    internal static string GetLocalizedText20() {
        return GetResourceManager().GetString("LocalizedText20", resourceCulture);
    }
    
    internal static string GetLocalizedText21() {
        return GetResourceManager().GetString("LocalizedText21", resourceCulture);
    }
    
    internal static string GetLocalizedText22() {
        return GetResourceManager().GetString("LocalizedText22", resourceCulture);
    }
    
    internal static string GetLocalizedText23() {
        return GetResourceManager().GetString("LocalizedText23", resourceCulture);
    }
    
    internal static string GetLocalizedText24() {
        return GetResourceManager().GetString("LocalizedText24", resourceCulture);
    }
    
    internal static string GetLocalizedText25() {
        return GetResourceManager().GetString("LocalizedText25", resourceCulture);
    }
    
    internal static string GetLocalizedText26() {
        return GetResourceManager().GetString("LocalizedText26", resourceCulture);
    }
    
    internal static string GetLocalizedText27() {
        return GetResourceManager().GetString("LocalizedText27", resourceCulture);
    }
    
    internal static string GetLocalizedText28() {
        return GetResourceManager().GetString("LocalizedText28", resourceCulture);
    }
    
    internal static string GetLocalizedText29() {
        return GetResourceManager().GetString("LocalizedText29", resourceCulture);
    }
    
    internal static string GetLocalizedText30() {
        return GetResourceManager().GetString("LocalizedText30", resourceCulture);
    }
    
    internal static string GetLocalizedText31() {
        return GetResourceManager().GetString("LocalizedText31", resourceCulture);
    }
    
    internal static string GetLocalizedText32() {
        return GetResourceManager().GetString("LocalizedText32", resourceCulture);
    }
    
    internal static string GetLocalizedText33() {
        return GetResourceManager().GetString("LocalizedText33", resourceCulture);
    }
    
    internal static string GetLocalizedText34() {
        return GetResourceManager().GetString("LocalizedText34", resourceCulture);
    }
    
    internal static string GetLocalizedText35() {
        return GetResourceManager().GetString("LocalizedText35", resourceCulture);
    }
    
    internal static string GetLocalizedText36() {
        return GetResourceManager().GetString("LocalizedText36", resourceCulture);
    }
    
    internal static string GetLocalizedText37() {
        return GetResourceManager().GetString("LocalizedText37", resourceCulture);
    }
    
    internal static string GetLocalizedText38() {
        return GetResourceManager().GetString("LocalizedText38", resourceCulture);
    }
    
    internal static string GetLocalizedText39() {
        return GetResourceManager().GetString("LocalizedText39", resourceCulture);
    }
    
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap GetLocalizedImage() {
        // The resource name is passed exactly as stored. GetObject returns the deserialized object
        // for the current culture, or null when no set has the entry.
        object obj = GetResourceManager().GetObject("Element1A2x23_2x_png", resourceCulture);
        // Casting null gives null, so a missing image reaches the caller as null. An entry of any
        // other type throws InvalidCastException here.
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static string GetLocalizedText40() {
        return GetResourceManager().GetString("LocalizedText40", resourceCulture);
    }
    
    internal static string GetLocalizedText41() {
        return GetResourceManager().GetString("LocalizedText41", resourceCulture);
    }
    
    internal static string GetLocalizedText42() {
        return GetResourceManager().GetString("LocalizedText42", resourceCulture);
    }
    
    internal static string GetLocalizedText43() {
        return GetResourceManager().GetString("LocalizedText43", resourceCulture);
    }
    
    internal static string GetLocalizedText44() {
        return GetResourceManager().GetString("LocalizedText44", resourceCulture);
    }
    
    internal static string GetLocalizedText45() {
        return GetResourceManager().GetString("LocalizedText45", resourceCulture);
    }
    
    internal static string GetLocalizedText46() {
        return GetResourceManager().GetString("LocalizedText46", resourceCulture);
    }
    
    internal static string GetLocalizedText47() {
        return GetResourceManager().GetString("LocalizedText47", resourceCulture);
    }
    
    internal static string GetLocalizedText48() {
        return GetResourceManager().GetString("LocalizedText48", resourceCulture);
    }
    
    internal static string GetLocalizedText49() {
        return GetResourceManager().GetString("LocalizedText49", resourceCulture);
    }
    
    internal static string GetLocalizedText50() {
        return GetResourceManager().GetString("LocalizedText50", resourceCulture);
    }
    
    internal static string GetLocalizedText51() {
        return GetResourceManager().GetString("LocalizedText51", resourceCulture);
    }
    
    internal static string GetLocalizedText52() {
        return GetResourceManager().GetString("LocalizedText52", resourceCulture);
    }
    
    internal static string GetLocalizedText53() {
        return GetResourceManager().GetString("LocalizedText53", resourceCulture);
    }
    
    internal static string GetLocalizedText54() {
        return GetResourceManager().GetString("LocalizedText54", resourceCulture);
    }
    
    internal static string GetLocalizedText55() {
        return GetResourceManager().GetString("LocalizedText55", resourceCulture);
    }
    
    internal static string GetLocalizedText56() {
        return GetResourceManager().GetString("LocalizedText56", resourceCulture);
    }
    
    internal static string GetLocalizedText57() {
        return GetResourceManager().GetString("LocalizedText57", resourceCulture);
    }
    
    internal static string GetLocalizedText58() {
        return GetResourceManager().GetString("LocalizedText58", resourceCulture);
    }
    
    internal static string GetLocalizedText59() {
        return GetResourceManager().GetString("LocalizedText59", resourceCulture);
    }
    
    internal static string GetLocalizedText60() {
        return GetResourceManager().GetString("LocalizedText60", resourceCulture);
    }
    
    internal static string GetLocalizedText61() {
        return GetResourceManager().GetString("LocalizedText61", resourceCulture);
    }
    
    internal static string GetLocalizedText62() {
        return GetResourceManager().GetString("LocalizedText62", resourceCulture);
    }
    
    internal static string GetLocalizedText63() {
        return GetResourceManager().GetString("LocalizedText63", resourceCulture);
    }
    
    internal static string GetLocalizedText64() {
        return GetResourceManager().GetString("LocalizedText64", resourceCulture);
    }
    
    /// <summary>
    /// Caption for RotateDialog's OK button, read through the shared StaticResource key.
    /// </summary>
    internal static string GetOkText() {
        return GetResourceManager().GetString(StaticResource.IDS_OK, resourceCulture);
    }
    
    /// <summary>
    /// Caption of the preset option that makes RotateDialog report 180.
    /// </summary>
    internal static string GetUpsideDownText() {
        return GetResourceManager().GetString(StaticResource.IDS_UPSIDEDOWN, resourceCulture);
    }
    
    /// <summary>
    /// Caption of the preset option that makes RotateDialog report 90.
    /// </summary>
    internal static string GetClockwiseText() {
        return GetResourceManager().GetString(StaticResource.IDS_CLOCKWISE, resourceCulture);
    }
    
    /// <summary>
    /// Caption of the preset option that makes RotateDialog report -90 rather than 270.
    /// </summary>
    internal static string GetAnticlockwiseText() {
        return GetResourceManager().GetString(StaticResource.IDS_ANTICLOCKWISE, resourceCulture);
    }
    
    /// <summary>
    /// Caption RotateDialog places beside its text box for a typed angle.
    /// </summary>
    internal static string GetAngularText() {
        return GetResourceManager().GetString(StaticResource.IDS_ANGULAR, resourceCulture);
    }
    
    internal static string GetLocalizedText70() {
        return GetResourceManager().GetString("LocalizedText70", resourceCulture);
    }
    
    internal static string GetLocalizedText71() {
        return GetResourceManager().GetString("LocalizedText71", resourceCulture);
    }
    
    internal static string GetLocalizedText72() {
        return GetResourceManager().GetString("LocalizedText72", resourceCulture);
    }
    
    internal static string GetLocalizedText73() {
        return GetResourceManager().GetString("LocalizedText73", resourceCulture);
    }
    
    internal static string GetLocalizedText74() {
        return GetResourceManager().GetString("LocalizedText74", resourceCulture);
    }
    
    internal static string GetLocalizedText75() {
        return GetResourceManager().GetString("LocalizedText75", resourceCulture);
    }
    
    internal static string GetLocalizedText76() {
        return GetResourceManager().GetString("LocalizedText76", resourceCulture);
    }
    
    internal static string GetLocalizedText77() {
        return GetResourceManager().GetString("LocalizedText77", resourceCulture);
    }
    
    internal static string GetLocalizedText78() {
        return GetResourceManager().GetString("LocalizedText78", resourceCulture);
    }
    
    internal static string GetLocalizedText79() {
        // Like every getter, this calls GetResourceManager first, so whichever getter runs first
        // is the one that creates the shared manager.
        return GetResourceManager().GetString("LocalizedText79", resourceCulture);
    }
}
