namespace SelfUpdatingSettings.Classes
{
    /// <summary>
    /// Which release subfolder of the repository a push replaces.
    /// </summary>
    public enum ExecuteModeEnum
    {
        PatchToRepository_WithBeta_WithProd,
        PatchToRepository_WithoutBeta_WithProd
    }
}
