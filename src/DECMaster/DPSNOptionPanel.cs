/*
 * Edits the proper shipping name options of one DChild through five check boxes, writing each
 * change straight back to that item's PSN options object. The host DecEditDG creates the panel,
 * then calls FillPSNOptions to bind an item and DisableForNOS with the entered name; the check
 * handlers, DisableNonChecked and EnableAll keep Mixture and Solution enabled or disabled together
 * with the NOS0 flag. The Back link hands control back to the host.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DECMaster
{
    public partial class DPSNOptionPanel : UserControl
    {
        /// <summary>
        /// Host dialog; the Back link refreshes its preview and removes this panel from its
        /// Controls.
        /// </summary>
        DecEditDG Parent0;
        /// <summary>
        /// Item being edited; every CheckedChanged handler writes through it, so FillPSNOptions
        /// must run before the user can tick a box.
        /// </summary>
        DChild DChild0 = null;
        /// <summary>
        /// True while the entered name contains "N.O.S.", which keeps EnableAll from touching the
        /// Mixture and Solution boxes.
        /// </summary>
        bool NOS0 = false;

        //************************************************************
        public DPSNOptionPanel(DecEditDG P0)
        {
            // Runs first because it creates TT0 and the check boxes that RegisterToolTips uses.
            InitializeComponent();
            Parent0 = P0;
            RegisterToolTips();
        }
        //************************************************************
        private void RegisterToolTips()
        {
            string MixtureTT0 = "8.1.3.3 Check when a mixture of a substance listed in the List of " +
                               "Dangerous Goods with one or more non-dangerous goods";
            string SolutionTT0 = "8.1.3.3 Check when a solution of a substance listed in the List " +
                               "of Dangerous Goods with one or more non-dangerous goods";
            string WasteTT0 = "8.1.3.4 Check when waste dangerous goods are being transported for " + 
                              "disposal or for processing for disposal."; 
            string SalvageTT0 = "8.1.3.8 Check when offered as a salvage packaging.";
            string MoltenTT0 = "8.1.3.6 Check when a substance which is implicitly a solid according "
                            + "to the definition of \"liquid\" in Appendix A, is offered for transport in the molten state.";

            // Tooltips are attached per box and shown as balloons with an info icon, as set up in
            // InitializeComponent.
            TT0.SetToolTip(this.MixtureCB0, MixtureTT0);
            TT0.SetToolTip(this.SolutionCB0, SolutionTT0);
            TT0.SetToolTip(this.WasteCB0, WasteTT0);
            TT0.SetToolTip(this.SalvageCB0, SalvageTT0);
            TT0.SetToolTip(this.MoltenCB0, MoltenTT0);
        }
        //************************************************************
        public void FillPSNOptions(DChild DC0)
        {
            // Assigned before the boxes are set, because changing Checked fires the handlers,
            // which write back through DChild0.
            DChild0 = DC0;
            MixtureCB0.Checked = DChild0.GetPSNOptions().GetMixture();
            SolutionCB0.Checked = DChild0.GetPSNOptions().GetSolution();
            WasteCB0.Checked = DChild0.GetPSNOptions().GetWaste();
            SalvageCB0.Checked = DChild0.GetPSNOptions().GetSalvage();
            MoltenCB0.Checked = DChild0.GetPSNOptions().GetMolten();

            // Cleared after loading so a later DisableForNOS call decides the name rule for the
            // new item.
            NOS0 = false;
        }
        //************************************************************
        // Disables the "Mixture" and "Solution" check boxes that are
        // not checked, never enabling them.

        //************************************************************
        private void DisableNonChecked()
        {
            if (!MixtureCB0.Checked)
                MixtureCB0.Enabled = false;
            if (!SolutionCB0.Checked)
                SolutionCB0.Enabled = false;
        }
        //************************************************************
        // Called when the PSN entered has "N.O.S" in it.
        // This disables checkboxes for "Mixture" and "Solution"
        public void DisableForNOS(string Seq0)
        {
            // The match ignores case through ToUpper but needs the periods as written, so "Paint,
            // n.o.s." matches while "NOS" does not.
            if (Seq0.ToUpper().IndexOf("N.O.S.") != -1)
            {
                // Unchecking first fires the handlers, which clear the stored options; the boxes
                // are disabled afterwards so any EnableAll those handlers run cannot leave them
                // enabled.
                MixtureCB0.Checked = false;
                SolutionCB0.Checked = false;
                MixtureCB0.Enabled = false;
                SolutionCB0.Enabled = false;
                // Set last, so EnableAll calls from the handlers above still run with the previous
                // flag.
                NOS0 = true;
            }
            else
            {
                // EnableAll keeps Mixture and Solution excluding each other when one is checked.
                NOS0 = false;
                // Also re-enables Waste, Molten and Salvage, which EnableAll always does.
                EnableAll();
            }
        }
        //************************************************************
        // Sometimes 'Mixture" and "Solution" can be checked along
        // with some other items.  This enables the checkboxes to be
        // unselectable so as to reflect the DG standards.
        private void EnableAll()
        {
            if (!NOS0)  // if the seq number won't allow NOS
            {           // then ignore it
                // Solution is tested first: if both are checked, only Mixture is disabled.
                if (SolutionCB0.Checked)
                    MixtureCB0.Enabled = false;
                else if (MixtureCB0.Checked)
                    SolutionCB0.Enabled = false;
                else
                {
                    MixtureCB0.Enabled = true;
                    SolutionCB0.Enabled = true;
                }
            }

            // These three are enabled whatever the flag is.
            WasteCB0.Enabled = true;
            MoltenCB0.Enabled = true;
            SalvageCB0.Enabled = true;
        }

        //************************************************************
        // Closes the panel and shows the DG box again
        private void CloseLL0LinkClicked(object sender, 
            LinkLabelLinkClickedEventArgs e)
        {
            // The preview is refreshed before the DG box reappears, so it shows the options just
            // edited.
            Parent0.UpdatePreview();
            Parent0.DGBox0.Visible = true;
            Parent0.Controls.Remove(this);
        }

        //************************************************************
        // Checking an option disables whichever of 'Mixture' and
        // 'Solution' is not checked; unchecking it enables the
        // options again.
        private void MixtureCB0CheckedChanged(object sender,
            EventArgs e)
        {
            // The stored option follows the box right away; there is no separate save step.
            DChild0.GetPSNOptions().SetMixture(MixtureCB0.Checked);
            if (MixtureCB0.Checked == true)
                DisableNonChecked();
            else
                EnableAll();
        }
        //************************************************************
        private void SolutionCB0CheckedChanged(object sender,
            EventArgs e)
        {
            DChild0.GetPSNOptions().SetSolution(SolutionCB0.Checked);
            if (SolutionCB0.Checked == true)
                DisableNonChecked();
            else
                EnableAll();
        }
        //************************************************************
        private void WasteCB0CheckedChanged(object sender,
            EventArgs e)
        {
            // Checking Waste with neither Mixture nor Solution ticked disables both of them
            // through DisableNonChecked, and unchecking Waste enables them again unless the name
            // is N.O.S.
            DChild0.GetPSNOptions().SetWaste(WasteCB0.Checked);
            if (WasteCB0.Checked == true)
                DisableNonChecked();
            else
                EnableAll();
        }
        //************************************************************
        private void SalvageCB0CheckedChanged(object sender,
            EventArgs e)
        {
            DChild0.GetPSNOptions().SetSalvage(SalvageCB0.Checked);
            if (SalvageCB0.Checked == true)
                DisableNonChecked();
            else
                EnableAll();
        }
        //************************************************************
        private void MoltenCB0CheckedChanged(object sender,
            EventArgs e)
        {
            DChild0.GetPSNOptions().SetMolten(MoltenCB0.Checked);
            if (MoltenCB0.Checked == true)
                DisableNonChecked();
            else
                EnableAll();
        }
    }
}
