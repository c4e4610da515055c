namespace Privifen.Library.Data.Did
{
    using System.Data;
    using System.Windows.Forms;

    /// <summary>
    /// This is a control used to build and specify the DID query parameters.
    /// </summary>
    public partial class QueryParamsFields : UserControl
    {
        /// <summary>
        /// Default Constructor
        /// </summary>
        public QueryParamsFields()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Whenever a key is pressed within the name text box, we are marking it as dirty.
        /// </summary>
        /// <param name="sender">Applicable</param>
        /// <param name="e">Applicable</param>
        private void nameText_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyDown fires for any key, including arrows that change no text, so isDirty means a
            // key was pressed, not that the value changed. SetName does not raise it, and nameText
            // starts disabled.
            isDirty = true;
        }

        /// <summary>
        /// Whenever a key is pressed within the description text box, we are marking it as dirty.
        /// </summary>
        /// <param name="sender">Applicable</param>
        /// <param name="e">Applicable</param>
        private void descriptionText_KeyDown(object sender, KeyEventArgs e)
        {
            isDirty = true;
        }

        /// <summary>
        /// Whenever the selection within the values query combobox changes, we are marking it as dirty.
        /// </summary>
        /// <param name="sender">Applicable</param>
        /// <param name="e">Applicable</param>
        private void valuesQueryCombo_TextChanged(object sender, System.EventArgs e)
        {
            // TextChanged also fires when SetValuesQuery assigns a different text, so loading a
            // value this way marks the control dirty, unlike SetName, SetDescription and SetType.
            isDirty = true;
        }

        /// <summary>
        /// Whenever a key is pressed within the type text box, we are marking it as dirty.
        /// </summary>
        /// <param name="sender">Applicable</param>
        /// <param name="e">Applicable</param>
        private void typeText_KeyDown(object sender, KeyEventArgs e)
        {
            // typeText starts disabled, so this runs only once it is enabled.
            isDirty = true;
        }

        /// <summary>
        /// Whenever the state of the checkbox changes, we are marking it as dirty.
        /// </summary>
        /// <param name="sender">Applicable</param>
        /// <param name="e">Applicable</param>
        private void optionalCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            // Also raised when SetOptional changes the checked state, so loading a value that
            // differs from the current one marks the control dirty.
            isDirty = true;
        }

        /// <summary>
        /// Set name property
        /// </summary>
        /// <param name="name">string name parameter</param>
        public void SetName(string name)
        {
            nameText.Text = name;
        }

        /// <summary>
        /// Set description text
        /// </summary>
        /// <param name="desc">string description text</param>
        public void SetDescription(string desc)
        {
            descriptionText.Text = desc;
        }

        /// <summary>
        /// Set the val query string
        /// </summary>
        /// <param name="query">string query name</param>
        public void SetValuesQuery(string query)
        {
            valuesQueryCombo.Text = query;
        }

        /// <summary>
        /// setter for the type
        /// </summary>
        /// <param name="type">string type text</param>
        public void SetType(string type)
        {
            typeText.Text = type;
        }

        /// <summary>
        /// Set if its optional
        /// </summary>
        /// <param name="optional">Bool for weather its optional or not</param>
        public void SetOptional(bool optional)
        {
            optionalCheckBox.Checked = optional;
        }

        /// <summary>
        /// Get the query combobox
        /// </summary>
        /// <returns>Query combobox</returns>
        public ComboBox GetValuesQueryCombo()
        {
            // Returns the control itself, so changes made by callers show in this panel. It is
            // sorted, so added items do not stay at the end.
            return valuesQueryCombo;
        }

        /// <summary>
        /// Get name
        /// </summary>
        /// <returns>string name</returns>
        public string GetName()
        {
            return nameText.Text;
        }

        /// <summary>
        /// Get string description
        /// </summary>
        /// <returns>string description text</returns>
        public string GetDescription()
        {
            return descriptionText.Text;
        }

        /// <summary>
        /// Get string for the param type
        /// </summary>
        /// <returns>string type</returns>
        public string GetParamType()
        {
            return typeText.Text;
        }

        /// <summary>
        /// Get the checkbox state for optional
        /// </summary>
        /// <returns>bool for optional</returns>
        public bool GetOptional()
        {
            return optionalCheckBox.Checked;
        }
    }
}
