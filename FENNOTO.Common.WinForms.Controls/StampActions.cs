/*
 * Declares the stamp kinds, each on its own bit.
 */
namespace FENNOTO.Common.WinForms.Controls
{
    #region Enums

    public enum StampActions
    {
        EditedBy = 0x1,

        DateTime = 0x2,

        /// <summary>
        /// EditedBy | DateTime gives 3, which no single member equals.
        /// </summary>
        Custom = 0x4
    }

    #endregion Enums
}
