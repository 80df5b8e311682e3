/*
 * Clicking the ribbon's save button shows the save form modally, then disposes the form once it
 * closes.
 */
using System;
using Microsoft.Office.Tools.Ribbon;

namespace LegalWorksWordPlugIn
{
    public partial class Ribbon1
    {
        private void btnSaveToLegalWorks_Click(object sender, RibbonControlEventArgs e)
        {
            using (frmSaveToLegalWorks frm = new frmSaveToLegalWorks())
            {
                frm.ShowDialog();
            }
        }
    }
}
