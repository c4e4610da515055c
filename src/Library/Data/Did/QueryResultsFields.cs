/*
 * User control that displays and edits the fields of one query result. The caller loads it through
 * the Set methods and reads edits back through the Get methods, all of which go straight to the
 * controls with no stored copy. Key presses, clicks and text or selection changes on the editable
 * controls set the public isDirty flag, and nothing here clears it, so any reset is up to the
 * caller. Offset and length are set as strings but read back parsed to uint.
 */
using System;
using System.Windows.Forms;

namespace Privifen.Library.Data.Did
{
    public partial class QueryResultsFields : UserControl
    {
        #region Constructor

        public QueryResultsFields()
        {
            InitializeComponent();
        }

        #endregion Constructor
		
		#region Events

    	/// <summary>
    	/// Only ever set to true by the handlers below. Setters that assign a text box's Text or
    	/// the checkbox's Checked raise neither KeyDown nor Click, so loading values through them
    	/// leaves the flag as it was.
    	/// </summary>
    	public bool isDirty;

        /// <summary>
        /// nameText is disabled in the designer, so this handler does not fire from typing while it
        /// stays disabled; typeText is set up the same way.
        /// </summary>
        private void nameText_KeyDown(object sender, KeyEventArgs e)
        {
            isDirty = true;
        }

        private void descriptionText_KeyDown(object sender, KeyEventArgs e)
        {
            isDirty = true;
        }

        private void sampleDataText_KeyDown(object sender, KeyEventArgs e)
        {
            isDirty = true;
        }

        private void rtdColorFieldText_KeyDown(object sender, KeyEventArgs e)
        {
            isDirty = true;
        }

        private void rtdFontFieldText_KeyDown(object sender, KeyEventArgs e)
        {
            isDirty = true;
        }

        private void rtdEffectFieldText_KeyDown(object sender, KeyEventArgs e)
        {
            isDirty = true;
        }

        private void rtdJustificationCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            isDirty = true;
        }

        /// <summary>
        /// TextChanged fires for typing, for picking an item and for text set by code, so changes
        /// made through GetValuesQueryCombo also mark the control dirty.
        /// </summary>
        private void valuesQueryCombo_TextChanged(object sender, EventArgs e)
        {
            isDirty = true;
        }

        private void typeText_KeyDown(object sender, KeyEventArgs e)
        {
            isDirty = true;
        }

        private void offsetText_KeyDown(object sender, KeyEventArgs e)
        {
            isDirty = true;
        }

        private void lengthTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            isDirty = true;
        }

        private void showCheckBox_Click(object sender, EventArgs e)
        {
            isDirty = true;
        }
		
		#endregion Events
		
		#region Gets

        /// <summary>
        /// Returns the live combo rather than a copy, so items the caller adds appear in this
        /// control.
        /// </summary>
        public ComboBox GetValuesQueryCombo()
        {
            return valuesQueryCombo;
        }

        public string GetName()
        {
            return nameText.Text;
        }

        public string GetDescription()
        {
            return descriptionText.Text;
        }

        public string GetSampleData()
        {
            return sampleDataText.Text;
        }

        public string GetResultType()
        {
            return typeText.Text;
        }

        /// <summary>
        /// uint.Parse throws FormatException on blank or non-numeric text and OverflowException on
        /// negatives or values above uint.MaxValue; SetOffset accepts any string. Example: 12 gives
        /// 12, while -1 throws.
        /// </summary>
        public uint GetOffset()
        {
            return uint.Parse(offsetText.Text);
        }

        public string GetRTDEffectField()
        {
            return rtdEffectFieldText.Text;
        }

        public string GetRTDFontField()
        {
            return rtdFontFieldText.Text;
        }

        public string GetRTDColorField()
        {
            return rtdColorFieldText.Text;
        }

        public bool GetShow()
        {
            return showCheckBox.Checked;
        }

        /// <summary>
        /// Returns the combo's text, which can be typed text that matches none of its items.
        /// </summary>
        public string GetRTDJustification()
        {
            return rtdJustificationCombo.Text;
        }

        /// <summary>
        /// Same parsing rules as GetOffset, so blank or non-numeric length text throws rather than
        /// returning 0.
        /// </summary>
        public uint GetLength()
        {
            return uint.Parse(lengthTextBox.Text);
        }

		#endregion Gets
		
        #region Sets
        public void SetName(string name)
        {
            nameText.Text = name;
        }

        public void SetDescription(string desc)
        {
            descriptionText.Text = desc;
        }

        public void SetSampleData(string sampleData)
        {
            sampleDataText.Text = sampleData;
        }

        public void SetType(string type)
        {
            typeText.Text = type;
        }

        public void SetOffset(string offset)
        {
            offsetText.Text = offset;
        }

        public void SetLength(string length)
        {
            lengthTextBox.Text = length;
        }

        public void SetShow(bool show)
        {
            showCheckBox.Checked = show;
        }

        public void SetRTDColorField(string rtdColorField)
        {
            rtdColorFieldText.Text = rtdColorField;
        }

        public void SetRTDFontField(string rtdFontField)
        {
            rtdFontFieldText.Text = rtdFontField;
        }

        public void SetRTDEffectField(string rtdEffectField)
        {
            rtdEffectFieldText.Text = rtdEffectField;
        }

        public void SetRTDJustification(string rtdJustification)
        {
            rtdJustificationCombo.Text = rtdJustification;
        }
        #endregion //Sets
        
    } // End of class
} // End of namespace
