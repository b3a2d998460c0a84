/*
 * Shows an encoder configuration dialog and sends the user's edits to the device through
 * BelvoTec_Application._DeviceControl. The constructor fills the text box and the combo boxes from
 * the five values it is given, and keeps those values in fields for later comparison. The Z-Index
 * length box controls which Z-Gating choices are listed, and both the constructor and the length
 * box's change handler build the same three groups. On SEND TO DEVICE, a setter is called only for
 * settings that differ from the starting values. The device is then queried and the dialog closes
 * with OK, while PRESET acts on the device at once.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

namespace BelvoTec
{
    #region CLASS Allevex_Piq_St_DeviceConfigurationdForm ========================================

    public partial class Allevex_Piq_St_DeviceConfigurationdForm : Form
    {
        /// <summary>
        /// The starting values from the constructor; the send handler compares each new choice with
        /// these to decide which setters to call.
        /// </summary>
        private UInt32 _PulsesPerRevolution;
        private Allevex_Piq_St_DeviceData.Phasing _Phasing;
        private Allevex_Piq_St_DeviceData.ZGating _ZGating;
        private Allevex_Piq_St_DeviceData.ZPolarity _ZPolarity;
        private Allevex_Piq_St_DeviceData.OutputVoltage _OutputVoltage;

        #region Methods ==============================================================
        #region Constructor -------------------------------------------------------
        public Allevex_Piq_St_DeviceConfigurationdForm( UInt32 pulsesPerRevolution, Allevex_Piq_St_DeviceData.Phasing phasing, Allevex_Piq_St_DeviceData.ZGating zGating, Allevex_Piq_St_DeviceData.ZPolarity zPolarity, Allevex_Piq_St_DeviceData.OutputVoltage outputVoltage )
        {
            // Must come first, because it creates the controls that the code below fills in.
            InitializeComponent();

            _PulsesPerRevolution = pulsesPerRevolution;
            _Phasing             = phasing;
            _ZGating             = zGating;
            _ZPolarity           = zPolarity;
            _OutputVoltage       = outputVoltage;

            // Replaces the designer's placeholder text with the device's current value.
            textBox_PulsesPerRevolution.Text = pulsesPerRevolution.ToString();

            comboBox_ZPolarity.Reset();
            comboBox_ZPolarity._Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
            comboBox_ZPolarity.Reset();
            // The value passed to AddItem is the enum's own value, which is cast back to the enum
            // on send.
            comboBox_ZPolarity.AddItem( BelvoTec.Properties.Resources.Allevex_Piq_St_MainForm_ZPolarity_StandardHigh, "Standard High", (UInt32)Allevex_Piq_St_DeviceData.ZPolarity.StandardActiveHigh );
            comboBox_ZPolarity.AddItem( BelvoTec.Properties.Resources.Allevex_Piq_St_MainForm_ZPolarity_InvertedLow, "Inverted Low", (UInt32)Allevex_Piq_St_DeviceData.ZPolarity.InvertedActiveLow );
            // Each index must match the order of the AddItem calls above; a value outside both
            // cases leaves the box with no selection.
            switch( zPolarity )
            {
                case Allevex_Piq_St_DeviceData.ZPolarity.StandardActiveHigh: comboBox_ZPolarity.SelectedIndex = 0; break;
                case Allevex_Piq_St_DeviceData.ZPolarity.InvertedActiveLow:  comboBox_ZPolarity.SelectedIndex = 1; break;
                default:                                                 comboBox_ZPolarity.SelectedIndex = -1; break;
            }

            // The length box's selection is derived from zGating just below, because the three
            // lengths share one device setting and have no parameter of their own.
            comboBox_ZIndex.Reset();
            comboBox_ZIndex._Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
            comboBox_ZIndex.AddItem( BelvoTec.Properties.Resources.Allevex_Piq_St_MainForm_ZIndex_90,  "90 Electrical Degrees",  90u );
            comboBox_ZIndex.AddItem( BelvoTec.Properties.Resources.Allevex_Piq_St_MainForm_ZIndex_180, "180 Electrical Degrees", 180u );
            comboBox_ZIndex.AddItem( BelvoTec.Properties.Resources.Allevex_Piq_St_MainForm_ZIndex_360, "360 Electrical Degrees", 360u );

            // Maps each gating value to its length group: the four AB states give index 0 (90
            // degrees), the four single-channel level states give index 1 (180), and ZatA/ZatB
            // give index 2 (360); e.g. ZatB_1 selects "180 Electrical Degrees".
            switch( zGating ) 
            {
                case Allevex_Piq_St_DeviceData.ZGating.ZatAB_10:
                case Allevex_Piq_St_DeviceData.ZGating.ZatAB_11:
                case Allevex_Piq_St_DeviceData.ZGating.ZatAB_01:
                case Allevex_Piq_St_DeviceData.ZGating.ZatAB_00: comboBox_ZIndex.SelectedIndex = 0; break;
                case Allevex_Piq_St_DeviceData.ZGating.ZatA_1:
                case Allevex_Piq_St_DeviceData.ZGating.ZatA_0:
                case Allevex_Piq_St_DeviceData.ZGating.ZatB_1:
                case Allevex_Piq_St_DeviceData.ZGating.ZatB_0:   comboBox_ZIndex.SelectedIndex = 1; break;
                case Allevex_Piq_St_DeviceData.ZGating.ZatB:
                case Allevex_Piq_St_DeviceData.ZGating.ZatA:     comboBox_ZIndex.SelectedIndex = 2; break;
                default:                                     comboBox_ZIndex.SelectedIndex = -1; break;
            }

            // The gating list is built here because SelectionChangeCommitted fires only on user
            // action, not when the constructor sets SelectedIndex above.
            comboBox_ZGating.Reset();
            comboBox_ZGating._Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);

            // Each group's inner switch covers the same four or two members that chose that length
            // index, so a known zGating always finds its item in the list just added.
            switch( comboBox_ZIndex.SelectedIndex )
            {   
                case 0:
                {   
                    // The display order, not the enum order, must match the SelectedIndex mapping
                    // in the switch below and in comboBox_ZIndex_SelectionChangeCommitted.
                    comboBox_ZGating.AddItem(BelvoTec.Properties.Resources.Allevex_Piq_St_MainForm_ZGating_ZatABis00, "Z at AB is 00", (UInt32)Allevex_Piq_St_DeviceData.ZGating.ZatAB_00);
                    comboBox_ZGating.AddItem(BelvoTec.Properties.Resources.Allevex_Piq_St_MainForm_ZGating_ZatABis01, "Z at AB is 01", (UInt32)Allevex_Piq_St_DeviceData.ZGating.ZatAB_01);
                    comboBox_ZGating.AddItem(BelvoTec.Properties.Resources.Allevex_Piq_St_MainForm_ZGating_ZatABis10, "Z at AB is 10", (UInt32)Allevex_Piq_St_DeviceData.ZGating.ZatAB_10);
                    comboBox_ZGating.AddItem(BelvoTec.Properties.Resources.Allevex_Piq_St_MainForm_ZGating_ZatABis11, "Z at AB is 11", (UInt32)Allevex_Piq_St_DeviceData.ZGating.ZatAB_11);
                    // The item order 00, 01, 10, 11 here matches the order of the indices set
                    // below, so for ZatAB_10 the box selects index 2.
                    switch (zGating)
                    {
                        case Allevex_Piq_St_DeviceData.ZGating.ZatAB_00: comboBox_ZGating.SelectedIndex = 0; break;
                        case Allevex_Piq_St_DeviceData.ZGating.ZatAB_01: comboBox_ZGating.SelectedIndex = 1; break;
                        case Allevex_Piq_St_DeviceData.ZGating.ZatAB_10: comboBox_ZGating.SelectedIndex = 2; break;
                        case Allevex_Piq_St_DeviceData.ZGating.ZatAB_11: comboBox_ZGating.SelectedIndex = 3; break;
                    }
                    break;
                }
                case 1:
                {   
                    comboBox_ZGating.AddItem(BelvoTec.Properties.Resources.Allevex_Piq_St_MainForm_ZGating_ZatAis0, "Z at A is 0", (UInt32)Allevex_Piq_St_DeviceData.ZGating.ZatA_0);
                    comboBox_ZGating.AddItem(BelvoTec.Properties.Resources.Allevex_Piq_St_MainForm_ZGating_ZatAis1, "Z at A is 1", (UInt32)Allevex_Piq_St_DeviceData.ZGating.ZatA_1);
                    comboBox_ZGating.AddItem(BelvoTec.Properties.Resources.Allevex_Piq_St_MainForm_ZGating_ZatBis0, "Z at B is 0", (UInt32)Allevex_Piq_St_DeviceData.ZGating.ZatB_0);
                    comboBox_ZGating.AddItem(BelvoTec.Properties.Resources.Allevex_Piq_St_MainForm_ZGating_ZatBis1, "Z at B is 1", (UInt32)Allevex_Piq_St_DeviceData.ZGating.ZatB_1);
                    switch (zGating)
                    {
                        case Allevex_Piq_St_DeviceData.ZGating.ZatA_0: comboBox_ZGating.SelectedIndex = 0; break;
                        case Allevex_Piq_St_DeviceData.ZGating.ZatA_1: comboBox_ZGating.SelectedIndex = 1; break;
                        case Allevex_Piq_St_DeviceData.ZGating.ZatB_0: comboBox_ZGating.SelectedIndex = 2; break;
                        case Allevex_Piq_St_DeviceData.ZGating.ZatB_1: comboBox_ZGating.SelectedIndex = 3; break;
                    }
                    break;
                }
                case 2:
                {   
                    comboBox_ZGating.AddItem(BelvoTec.Properties.Resources.Allevex_Piq_St_MainForm_ZGating_ZatA, "Z at A", (UInt32)Allevex_Piq_St_DeviceData.ZGating.ZatA);
                    comboBox_ZGating.AddItem(BelvoTec.Properties.Resources.Allevex_Piq_St_MainForm_ZGating_ZatB, "Z at B", (UInt32)Allevex_Piq_St_DeviceData.ZGating.ZatB);
                    switch (zGating)
                    {
                        case Allevex_Piq_St_DeviceData.ZGating.ZatA: comboBox_ZGating.SelectedIndex = 0; break;
                        case Allevex_Piq_St_DeviceData.ZGating.ZatB: comboBox_ZGating.SelectedIndex = 1; break;
                    }
                    break;
                }
                default:
                {
                    // Reached only for an unrecognized zGating; no gating items are added, so the
                    // box starts empty.
                    comboBox_ZGating.SelectedIndex = -1; 
                    break;
                }
            }

            // Phasing and output voltage lists do not depend on any other box, so each is built
            // once, as polarity was.
            comboBox_Phasing.Reset();
            comboBox_Phasing._Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
            comboBox_Phasing.AddItem(BelvoTec.Properties.Resources.Allevex_Piq_St_MainForm_Phasing_AleadingB, "A leading B", (UInt32)Allevex_Piq_St_DeviceData.Phasing.AleadingB);
            comboBox_Phasing.AddItem(BelvoTec.Properties.Resources.Allevex_Piq_St_MainForm_Phasing_BleadingA, "B leading A", (UInt32)Allevex_Piq_St_DeviceData.Phasing.BleadingA);
            switch (phasing)
            {
                case Allevex_Piq_St_DeviceData.Phasing.AleadingB: comboBox_Phasing.SelectedIndex = 0; break;
                case Allevex_Piq_St_DeviceData.Phasing.BleadingA: comboBox_Phasing.SelectedIndex = 1; break;
                default:                                      comboBox_Phasing.SelectedIndex = -1; break;
            }

            comboBox_OutputVoltage.Reset();
            comboBox_OutputVoltage._Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
            comboBox_OutputVoltage.AddItem(BelvoTec.Properties.Resources.Allevex_Piq_St_MainForm_OutputVoltage_Ttl, "TTL", (UInt32)Allevex_Piq_St_DeviceData.OutputVoltage.Ttl);
            comboBox_OutputVoltage.AddItem(BelvoTec.Properties.Resources.Allevex_Piq_St_MainForm_OutputVoltage_Htl, "HTL", (UInt32)Allevex_Piq_St_DeviceData.OutputVoltage.Htl);
            switch (outputVoltage)
            {
                // Index 0 is TTL and index 1 is HTL, matching the AddItem order above; any other
                // value leaves nothing selected.
                case Allevex_Piq_St_DeviceData.OutputVoltage.Ttl: comboBox_OutputVoltage.SelectedIndex = 0; break;
                case Allevex_Piq_St_DeviceData.OutputVoltage.Htl: comboBox_OutputVoltage.SelectedIndex = 1; break;
                default:                                       comboBox_OutputVoltage.SelectedIndex = -1; break;
            }

            this.ShowInTaskbar = false;
        }
        #endregion
        #region Event Handling ----------------------------------------------------
        /// <summary>
        /// Rebuilds the gating list whenever the user commits a new Z-Index length, so that only
        /// gating states valid for that length can be chosen.
        /// </summary>
        private void comboBox_ZIndex_SelectionChangeCommitted( Object sender, EventArgs e )
        {
            comboBox_ZGating.Reset();
            switch (comboBox_ZIndex.SelectedIndex)
            {
                case 0:
                    {
                        comboBox_ZGating.AddItem(BelvoTec.Properties.Resources.Allevex_Piq_St_MainForm_ZGating_ZatABis00, "Z at AB is 00", (UInt32)Allevex_Piq_St_DeviceData.ZGating.ZatAB_00);
                        comboBox_ZGating.AddItem(BelvoTec.Properties.Resources.Allevex_Piq_St_MainForm_ZGating_ZatABis01, "Z at AB is 01", (UInt32)Allevex_Piq_St_DeviceData.ZGating.ZatAB_01);
                        comboBox_ZGating.AddItem(BelvoTec.Properties.Resources.Allevex_Piq_St_MainForm_ZGating_ZatABis10, "Z at AB is 10", (UInt32)Allevex_Piq_St_DeviceData.ZGating.ZatAB_10);
                        comboBox_ZGating.AddItem(BelvoTec.Properties.Resources.Allevex_Piq_St_MainForm_ZGating_ZatABis11, "Z at AB is 11", (UInt32)Allevex_Piq_St_DeviceData.ZGating.ZatAB_11);
                        // The first option is preselected so that the send handler reads a listed
                        // value rather than index -1 after a change; e.g. choosing 360 selects "Z
                        // at A".
                        comboBox_ZGating.SelectedIndex = 0;
                    break;
                    }
                case 1:
                {   
                    comboBox_ZGating.AddItem(BelvoTec.Properties.Resources.Allevex_Piq_St_MainForm_ZGating_ZatAis0, "Z at A is 0", (UInt32)Allevex_Piq_St_DeviceData.ZGating.ZatA_0);
                    comboBox_ZGating.AddItem(BelvoTec.Properties.Resources.Allevex_Piq_St_MainForm_ZGating_ZatAis1, "Z at A is 1", (UInt32)Allevex_Piq_St_DeviceData.ZGating.ZatA_1);
                    comboBox_ZGating.AddItem(BelvoTec.Properties.Resources.Allevex_Piq_St_MainForm_ZGating_ZatBis0, "Z at B is 0", (UInt32)Allevex_Piq_St_DeviceData.ZGating.ZatB_0);
                    comboBox_ZGating.AddItem(BelvoTec.Properties.Resources.Allevex_Piq_St_MainForm_ZGating_ZatBis1, "Z at B is 1", (UInt32)Allevex_Piq_St_DeviceData.ZGating.ZatB_1);
                        // Choosing 180 selects "Z at A is 0", which is sent as ZatA_0 if the
                        // device held a different gating.
                        comboBox_ZGating.SelectedIndex = 0;
                    break;
                }
                case 2:
                {   
                    comboBox_ZGating.AddItem(BelvoTec.Properties.Resources.Allevex_Piq_St_MainForm_ZGating_ZatA, "Z at A", (UInt32)Allevex_Piq_St_DeviceData.ZGating.ZatA);
                    comboBox_ZGating.AddItem(BelvoTec.Properties.Resources.Allevex_Piq_St_MainForm_ZGating_ZatB, "Z at B", (UInt32)Allevex_Piq_St_DeviceData.ZGating.ZatB);
                    comboBox_ZGating.SelectedIndex = 0;
                    break;
                }
                default:
                {
                    // Only reached if the length box has no selection; the gating list is left
                    // empty.
                    comboBox_ZGating.SelectedIndex = -1; 
                    break;
                }
            }
        }

        /// <summary>
        /// Acts on the device immediately without waiting for SEND TO DEVICE. The dialog stays
        /// open, so unsent edits are kept.
        /// </summary>
        private void button_PresetZIndesLocation_Click(object sender, EventArgs e)
        {
            // No confirmation is asked before this call, and no device data is queried afterward
            // in this handler.
            BelvoTec_Application._DeviceControl.PresetZIndexLocation();
        }

        /// <summary>
        /// Validates and clamps the PPR text, then sends each setting that changed, in a fixed
        /// order: PPR, phasing, gating, polarity, voltage. A failed parse returns before any setter
        /// runs, so none of the changes are sent.
        /// </summary>
        private void button_SendConfigurationToDevice_Click( Object sender, EventArgs e )
        {
            // Filled by TryParse below, which rejects values above UInt32.MaxValue as well as text
            // that is not a number.
            UInt32 pulsesPerRevolution;
            // Empty, negative or non-numeric text is refused before any value reaches the device,
            // and the dialog stays open for a new entry.
            if (!UInt32.TryParse(textBox_PulsesPerRevolution.Text, out pulsesPerRevolution))
            {
                MessageBox.Show("Pulses-Per-Revolution must be a number between 1 and 20000!", this.Text);
                return;
            }
            // Clamps the parsed value to 1..20000, the range the tooltip promises; e.g. 0 becomes
            // 1 and 25000 becomes 20000.
            pulsesPerRevolution = Math.Min(Math.Max(1,pulsesPerRevolution),20000);
            // Compared after clamping, so typing 10000 when the device already holds 10000 sends
            // nothing, while typing 25000 sends 20000.
            if (pulsesPerRevolution != _PulsesPerRevolution)
            {
                BelvoTec_Application._DeviceControl.SetPulsesPerRevolution( pulsesPerRevolution );
            }

            // The enum is cast back from the reference value given to AddItem. With SelectedIndex
            // -1 the result depends on GetReferenceValue, which is not guarded here.
            Allevex_Piq_St_DeviceData.Phasing phasing = (Allevex_Piq_St_DeviceData.Phasing)comboBox_Phasing.GetReferenceValue(comboBox_Phasing.SelectedIndex );
            // The device is told only about changes; an unchanged phasing causes no call.
            if (phasing != _Phasing)
            {
                BelvoTec_Application._DeviceControl.SetPhasing( phasing );
            }

            // The gating value alone carries the Z-Index length choice to the device, because the
            // length box's own reference values (90, 180, 360) are not sent here.
            Allevex_Piq_St_DeviceData.ZGating zGating = (Allevex_Piq_St_DeviceData.ZGating)comboBox_ZGating.GetReferenceValue(comboBox_ZGating.SelectedIndex);
            if (zGating != _ZGating)
            {
                BelvoTec_Application._DeviceControl.SetZGating( zGating );
            }

            Allevex_Piq_St_DeviceData.ZPolarity zPolarity = (Allevex_Piq_St_DeviceData.ZPolarity)comboBox_ZPolarity.GetReferenceValue(comboBox_ZPolarity.SelectedIndex);
            // Compared against the starting polarity in the same way, so only a change reaches the
            // device.
            if (zPolarity != _ZPolarity)
            {
                BelvoTec_Application._DeviceControl.SetZPolarity( zPolarity );
            }

            Allevex_Piq_St_DeviceData.OutputVoltage outputVoltage = (Allevex_Piq_St_DeviceData.OutputVoltage)comboBox_OutputVoltage.GetReferenceValue(comboBox_OutputVoltage.SelectedIndex);
            // Output voltage is handled last among the setters, but in the same way as the others.
            if (outputVoltage != _OutputVoltage)
            {
                BelvoTec_Application._DeviceControl.SetOutputVoltage( outputVoltage );
            }
            // The query runs after every setter call, with 100 ms pauses before and after it. The
            // pauses block this handler, and with it the dialog, for about 200 ms.
            Thread.Sleep(100);
            BelvoTec_Application._DeviceControl.QueryServiceData();
            Thread.Sleep(100);
            // The button carries no DialogResult, so the dialog closes here and not on a refusal.
            this.DialogResult = DialogResult.OK;
        }
        #endregion 
        #endregion

    }
    #endregion CLASS Allevex_Piq_St_DeviceConfigurationdForm =====================================
}
