namespace Siemens.Automation.CompareService.CompareServiceEnums
{
    /// <summary>
    /// Comparison Type
    /// 
    /// Compare: Import      == Compare commands were triggered from within the CommandInterpreter.
    /// Compare: Online Data == Compare commands were triggered from within the Generic Navigator.
    /// Compare: Objects     == Object to Object or Project to Project comparison (triggered from the Generic Navigator
    ///                         or the commands interpreter)
    /// </summary>
    public enum ComparisonType
    {
        /// <summary>
        /// for comparison of import data to project data
        /// </summary>
        Import,
        /// <summary>
        /// for comaprison of online data
        /// </summary>
        Online,
        /// <summary>
        /// for comparison of selected objects
        /// </summary>
        ObjectCompare

    }

}
