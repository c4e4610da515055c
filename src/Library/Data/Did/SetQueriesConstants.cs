/*
 * Provides a dialog that rewrites the category and description columns of the rows in a query
 * table passed to its constructor. The category half sets the category of each row whose name
 * contains a key text to a replacement text, then reports how many rows matched. The description
 * half first checks that the ignored pre-fix lies inside the required pre-fix. It then rebuilds
 * the description of each row whose name contains the required pre-fix, either by copying the name
 * after the ignored part or by splitting it into words at capitals and swapping an abbreviation
 * for its replacement. Every input change rebuilds a plain-English preview through shared builder
 * methods, first filled on load; matching is case-sensitive and rows are edited in place.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;

namespace Privifen.Library.Data.Did
{
    /// <summary>
    /// This class is designed to alter the Category or Description field of the queries of
    /// an established data interface definition.
    /// </summary>
    public class SetQueriesConstants : System.Windows.Forms.Form
    {
        #region Attributes

        /// <summary>
        /// Table whose rows both updates edit in place; it is set only in the constructor, and this
        /// form never replaces or disposes it.
        /// </summary>
        private DataInterfaceDefinition.QueryDataTable queriesDataTable;
        /// <summary>
        /// Container created in InitializeComponent; the tooltip made on load is added to it so
        /// that Dispose releases the tooltip together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;

        //Category
        private System.Windows.Forms.TextBox abbrevCategoryText;
        private System.Windows.Forms.TextBox abbrevCategoryReplaceText;
        private System.Windows.Forms.Label abbrevCategoryLabel;
        private System.Windows.Forms.Label abbrevCategoryReplaceLabel;
        private System.Windows.Forms.GroupBox categoryGroupBox;
        private System.Windows.Forms.Label translationCategoryLabel;
        private System.Windows.Forms.RichTextBox translationCategoryRTFBox;
        private System.Windows.Forms.Button categoryApplyBtn;
        
        //Description
        private System.Windows.Forms.GroupBox descriptionGroupBox;
        private System.Windows.Forms.Label preFixLabel;
        /// <summary>
        /// Part of the required pre-fix to drop from each name; the update button refuses to run
        /// unless the required pre-fix text contains this text.
        /// </summary>
        private System.Windows.Forms.TextBox preFixIgnore;
        /// <summary>
        /// Both radio buttons sit in the description group box, so selecting either one toggles
        /// usePascalRadio and fires its CheckedChanged handler; that is why only one handler is
        /// wired.
        /// </summary>
        private System.Windows.Forms.RadioButton usePascalRadio;
        private System.Windows.Forms.RadioButton useQueryNameRadio;
        private System.Windows.Forms.TextBox abbrevDescText;
        private System.Windows.Forms.Label abbrevDescLabel;
        private System.Windows.Forms.Label abbrevDescReplaceLabel;
        private System.Windows.Forms.TextBox abbrevDescReplaceText;
        private System.Windows.Forms.Button descriptionUpdateButton;
        private System.Windows.Forms.RichTextBox descTranslateRTFBox;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Label reqPreFixLabel;
        private System.Windows.Forms.TextBox reqPreFixText;
        private System.Windows.Forms.Label descriptionTranslationLabel;

        #endregion Attributes
		
        #region Constructor

        /// <summary>
        /// Controls are built before the table reference is kept; the preview boxes stay empty
        /// until the Load event fills them.
        /// </summary>
        public SetQueriesConstants(DataInterfaceDefinition.QueryDataTable theQueriesDataTable)
        {
            this.InitializeComponent();
            this.queriesDataTable = theQueriesDataTable;
        }

        #endregion Constructor

        #region Methods

        #region Events

        /// <summary>
        /// Event method that occurs when the category apply button is pressed.
        /// Issues the command to update the data tables and displays a message describing updates.
        /// </summary>
        private void categoryApplyBtn_Click(object sender, EventArgs e)
        {
            StringBuilder myStringBuild = new StringBuilder();
            // Counts matching rows, including rows whose category already equalled the replacement
            // text, since each match is written and counted.
            short numRecordsUpdated = this.UpdateCategoryRecords();
            
            // For three matching rows the message reads "3 have been made.".
            myStringBuild.Append(numRecordsUpdated.ToString());
            myStringBuild.Append(" have been made.");
            MessageBox.Show(myStringBuild.ToString(), "Number of Replacements",
                MessageBoxButtons.OK);
        }

        /// <summary>
        /// Event method to dynamically update the translation text when
        /// the text of either field (findAbbreviation or replaceAbbreviation)
        /// changes.
        /// </summary>
        private void abbreviationText_TextChanged(object sender, EventArgs e)
        {
            // Both category text boxes share this handler, so editing either one rebuilds the
            // whole category preview.
            this.translationCategoryRTFBox.Text = this.BuildTranslationCategory();
        }

        /// <summary>
        /// Event method to dynamically update the translation text when
        /// the text field changes.
        /// </summary>
        private void prefixText_TextChanged(object sender, EventArgs e)
        {
            // Each description input has its own handler, but all of them rebuild the same preview
            // from every field, so it reflects the current state of all inputs after each edit.
            this.descTranslateRTFBox.Text = this.BuildTranslationDescription();
        }
            
        /// <summary>
        /// Event method to dynamically update the translation text when
        /// the text field changes.
        /// </summary>
        private void abbrevDescText_TextChanged(object sender, EventArgs e)
        {
            this.descTranslateRTFBox.Text = this.BuildTranslationDescription();
        }

        /// <summary>
        /// Event method to dynamically update the translation text when
        /// the text field changes.
        /// </summary>
        private void abbrevDescReplaceText_TextChanged(object sender, EventArgs e)
        {
            this.descTranslateRTFBox.Text = this.BuildTranslationDescription();
        } 
       
        /// <summary>
        /// Event method that occurs when the pascal notation or exact name radio buttons is clicked.
        /// Replaces a description with an exact copy of the query name or places one
        /// indentifier between each pascal word
        /// </summary>
        private void usePascalRadio_CheckedChanged(object sender, EventArgs e)
        {
            //disable unneccessary alterations and check for appropriate rule
            if (useQueryNameRadio.Checked == true)
            {
                // The abbreviation fields are only used in pascal mode; disabling them does not
                // clear their text, so it is still there after switching back.
                abbrevDescText.Enabled = false;
                abbrevDescReplaceText.Enabled = false;
            }
            else
            {
                abbrevDescText.Enabled = true;
                abbrevDescReplaceText.Enabled = true;
            }

            //update translation box
            this.descTranslateRTFBox.Text = this.BuildTranslationDescription();
        }

        /// <summary>
        /// Updates the Description data field and adds spaces before
        /// pascal notation letters.
        /// </summary>
        private void ReplaceDescription()
        {
            // Holds the part of the current name after the ignored pre-fix;
            // UpdateDescriptionPascal may shorten it by removing the abbreviation.
            string reqStringOnly = null;
            bool lastCharacterWasUpper = false;
            bool replacementCompleted = false;
            // One builder is reused for every row, starting at capacity 75 with a maximum of 1000
            // characters; appending beyond that maximum throws ArgumentOutOfRangeException.
            StringBuilder newDescription = new StringBuilder(75, 1000);
            //Loop through Queries 
            foreach (DataInterfaceDefinition.QueryRow myQueryRow in this.queriesDataTable.Rows)
            {
                // The builder and both flags are reset for each row because
                // UpdateDescriptionPascal appends to them by reference and would otherwise carry
                // text and state over from the previous row. Rows whose name lacks the required
                // pre-fix are left untouched.
                newDescription.Remove(0, newDescription.Length);
                lastCharacterWasUpper = false;
                replacementCompleted = false;

                //QueryChecks User Related Filters
                if (myQueryRow.name.Contains(this.reqPreFixText.Text))
                {
                    //Removes the unneccesary pre-fix string: the name is taken after the pre-fix to
                    //ignore, where it stands within the required pre-fix
                    reqStringOnly = myQueryRow.name.Substring(myQueryRow.name.IndexOf(this.reqPreFixText.Text)
                        + this.reqPreFixText.Text.IndexOf(this.preFixIgnore.Text) + this.preFixIgnore.Text.Length);
                    
                    // Worked example: with required pre-fix "qry_", ignored pre-fix "_" and name
                    // "dbqry_GetAll", the start is 2 + 3 + 1 = 6, giving "GetAll". An empty
                    // required pre-fix matches every name, and an empty ignored pre-fix starts the
                    // text at the required pre-fix itself.
                    if (this.usePascalRadio.Checked)
                    {
                        // The builder and flags are passed by reference, so the helper appends to
                        // this row's freshly cleared builder and its returned text becomes the
                        // description.
                        myQueryRow.description = this.UpdateDescriptionPascal(ref newDescription, ref reqStringOnly, ref lastCharacterWasUpper, ref replacementCompleted);
                    }
                    else
                    {
                        // Exact mode stores the text after the ignored pre-fix unchanged, and the
                        // abbreviation fields play no part.
                        myQueryRow.description = reqStringOnly;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a description from a query name, replacing the abbreviation with the
        /// replacement text and separating pascal notation words with spaces.
        /// </summary>
        private string UpdateDescriptionPascal(ref StringBuilder newDescription, ref string reqStringOnly, ref bool lastCharacterWasUpper, ref bool replacementCompleted)
        {
            //Does the string contain the key abbreviation
            int abbrevIndex = reqStringOnly.IndexOf(this.abbrevDescText.Text, 0);

            //Removes the abbreviation from the original query name
            if (abbrevIndex >= 0)
            {
                // Only the first occurrence is cut. abbrevIndex still marks where it started, so
                // the replacement is written at that spot. With an empty abbreviation, IndexOf
                // returns 0, nothing is removed and the replacement text goes at the start.
                reqStringOnly = reqStringOnly.Remove(abbrevIndex, this.abbrevDescText.Text.Length);
            }

            //Breaks apart string into an array of characters
            char[] myCharArr = reqStringOnly.ToCharArray();

            //Loop through the array adding spaces before upper case letters; an abbreviation at the
            //very end of the name takes one more pass for its replacement text
            for(int counter = 0; counter < myCharArr.Length || (counter == abbrevIndex && !replacementCompleted); counter++)
            {
                //Add the replacement text at the abbreviation's position
                if (counter == abbrevIndex && !replacementCompleted)
                {
                    // Example: name "GetCustAddress" with abbreviation "Cust" becomes "GetAddress"
                    // with abbrevIndex 3. At counter 3 the replacement text, say "Customer", and a
                    // space are written before 'A' is handled.
                    newDescription.Append(this.abbrevDescReplaceText.Text);
                    newDescription.Append(' ');
                    // Stepping back makes the increment revisit this index, so the character now
                    // sitting there is still written; the flag stops the replacement from firing
                    // twice. When the abbreviation ended the name, counter returns to the array
                    // length and the loop exits.
                    counter--;
                    replacementCompleted = true;
                }
                else if(Char.IsUpper(myCharArr[counter]))
                {
                    if(!lastCharacterWasUpper)
                    {
                        newDescription.Append(' ');
                        newDescription.Append(myCharArr[counter]);
                        lastCharacterWasUpper = true;
                    }
                    else
                    {  
                        newDescription.Append(myCharArr[counter]);
                        lastCharacterWasUpper = true;
                    }
                }
                else
                {
                    newDescription.Append(myCharArr[counter]);
                    // A lower-case letter, digit or other non-capital ends a run, so the next
                    // capital starts a new word.
                    lastCharacterWasUpper = false;
                }
            }

            // The caller's builder keeps this text until ReplaceDescription clears it for the next
            // row.
            return newDescription.ToString();
        }

        /// <summary>
        /// Event method used to initailze the data on load of the screen.
        /// </summary>
        private void SetQueriesConstants_Load(object sender, EventArgs e)
        {
            //Make initial / default text
            this.translationCategoryRTFBox.Text = this.BuildTranslationCategory();
            // Both previews are built here because the TextChanged and CheckedChanged handlers
            // only fire on later edits.
            this.descTranslateRTFBox.Text = this.BuildTranslationDescription();

            // Passing the container ties the tooltip's lifetime to the form, so Dispose releases
            // it.
            ToolTip descToolTip = new ToolTip(this.components);
            // Set up the delays for the ToolTip.
            descToolTip.AutoPopDelay = 10000;
            // Delays are in milliseconds: a tip stays up for ten seconds and appears after half a
            // second.
            descToolTip.InitialDelay = 500;
            descToolTip.ReshowDelay = 500;
            // Force the ToolTip text to be displayed whether or not the form is 
            // active.
            descToolTip.ShowAlways = true;

            // Set up the ToolTip text for the pre-fix fields.
            descToolTip.SetToolTip(this.reqPreFixText,
                "The Update will only modify records that have this pre-fix in the QueryName.");
            descToolTip.SetToolTip(this.preFixIgnore,
                "The pre-fix to ignore will not be included in the Description of each query. \n" +
                " Note: Pre-fix to ignore will be a subset of the Required Pre-fixed text");   
        }
                
        /// <summary>
        /// closes the dialog box
        /// </summary>
        private void closeButton_Click(object sender, EventArgs e)
        {
            // Under Mono a modal form disposed without Close leaves its owner disabled.
            base.Close();
            base.Dispose();
        }
        #endregion Events
        
        #region Helper Methods
      
        /// <summary>
        /// Updates the Category data field throughout the queries table.
        /// </summary>
        /// <returns>Total number of records updated.</returns>
        private short UpdateCategoryRecords()
        {
            // Each row whose name contains the key text is overwritten, matching case-sensitively;
            // an empty key matches every row, since Contains is true for the empty string.
            short numUpdated = 0;
            //Loop through Queries 
            foreach (DataInterfaceDefinition.QueryRow myQueryRow in this.queriesDataTable.Rows)
            {
                //QueryChecks User Related Filters
                if (myQueryRow.name.Contains(this.abbrevCategoryText.Text))
                {
                    myQueryRow.category = abbrevCategoryReplaceText.Text;
                    numUpdated++;
                }
            }
            return numUpdated;
        }

        /// <summary>
        /// Makes the category translation text based on the current values in abbrevCategoryText and
        /// abbrevCategoryReplaceText
        /// </summary>
        /// <returns>The category translation</returns>
        private string BuildTranslationCategory()
        {
            StringBuilder translation = new StringBuilder();

            // Mirrors the rule UpdateCategoryRecords applies, showing a quoted placeholder name
            // for any field that is still empty.
            translation.Append("Make column 'Category' equal ");
            CheckTextBoxEmpty(this.abbrevCategoryReplaceText, translation, "'Replace with Text'");
            translation.Append(" if the QueryName contains ");
            CheckTextBoxEmpty(this.abbrevCategoryText, translation, " 'Key Abbreviation' ");
                 
            return translation.ToString();
        }

        /// <summary>
        /// Makes the description translation text based on the current values in the description fields.
        /// </summary>
        /// <returns>The description translation</returns>
        private string BuildTranslationDescription()
        {
            StringBuilder translation = new StringBuilder();

            // Follows the description rules in the order ReplaceDescription applies them: the
            // required pre-fix, then the ignored pre-fix, then the pascal or exact-name branch
            // chosen by usePascalRadio.
            translation.Append("Of queries that have a QueryName that includes ");
            CheckTextBoxEmpty(this.reqPreFixText, translation, "'Req Pre-Fix'");
            translation.Append(", after the prefix ");
            CheckTextBoxEmpty(this.preFixIgnore, translation, "'Pre-fix to Ignore'");
            translation.Append("text in the QueryName, ");

            if (this.usePascalRadio.Checked)
            {
                translation.Append("seperate words using Pascal Notation. Replace any QueryName abbreviations ");
                CheckTextBoxEmpty(this.abbrevDescText, translation, " 'Key Abbreviation' ");
                translation.Append("with the text ");
                CheckTextBoxEmpty(this.abbrevDescReplaceText, translation, " 'Replace with Text' ");
            }
            else
            {
                translation.Append("make the description column an exact copy of the QueryName");
            }

            return translation.ToString();
        }

        /// <summary>
        /// Checks the contents of the given textbox and appends them to the
        /// given string builder if they are not empty, otherwise it appends the
        /// given empty string to the stringbuilder.
        /// </summary>
        /// <param name="textBox">The textbox to check empty.</param>
        /// <param name="translation">The stringBuilder to modify.</param>
        /// <param name="ifEmpty">the string to be used when textbox is empty.</param>
        private void CheckTextBoxEmpty(TextBox textBox, StringBuilder translation, string ifEmpty)
        {
            // Each value is padded by one space on each side, so the surrounding fragments need no
            // spacing of their own; a null box is treated like an empty one.
            translation.Append(" ");
            if (textBox != null && textBox.Text.Length != 0)
            {
                translation.Append(textBox.Text);
            }
            else
            {
                translation.Append(ifEmpty);
            }
            translation.Append(" ");
        }

        /// <summary>
        /// Event method which occurs when the Update button is clicked.
        /// determines if the Update can be applied and calls a method to do so.
        /// </summary>
        private void descriptionUpdateButton_Click(object sender, EventArgs e)
        {
            //Check for valid requirements 
            if (reqPreFixText.Text.Contains(preFixIgnore.Text))
            {
                // The check ensures the ignored pre-fix is found inside the required pre-fix, so
                // the IndexOf used for the substring start in ReplaceDescription does not return
                // -1. Two empty fields also pass, since any string contains the empty string.
                this.ReplaceDescription();
                return;
            }
            // On failure no row is changed and the form stays open so the fields can be corrected.
            MessageBox.Show("The pre-fix to ignore must be a sub-string of the required pre-fix. \n" +
                " Note: The fields are case-sensative.", "Error", MessageBoxButtons.OK); 
        }

        /// <summary>
        /// Event method occurs when the required pre-fix text changes to update the translation text. 
        /// </summary>
        private void reqPreFixText_TextChanged(object sender, EventArgs e)
        {
            this.descTranslateRTFBox.Text = this.BuildTranslationDescription();
        }

        #endregion Helper Methods
       
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.abbrevCategoryText = new System.Windows.Forms.TextBox();
            this.abbrevCategoryLabel = new System.Windows.Forms.Label();
            this.categoryGroupBox = new System.Windows.Forms.GroupBox();
            this.translationCategoryLabel = new System.Windows.Forms.Label();
            this.translationCategoryRTFBox = new System.Windows.Forms.RichTextBox();
            this.categoryApplyBtn = new System.Windows.Forms.Button();
            this.descriptionGroupBox = new System.Windows.Forms.GroupBox();
            this.reqPreFixLabel = new System.Windows.Forms.Label();
            this.reqPreFixText = new System.Windows.Forms.TextBox();
            this.descTranslateRTFBox = new System.Windows.Forms.RichTextBox();
            this.descriptionUpdateButton = new System.Windows.Forms.Button();
            this.abbrevDescText = new System.Windows.Forms.TextBox();
            this.abbrevDescLabel = new System.Windows.Forms.Label();
            this.usePascalRadio = new System.Windows.Forms.RadioButton();
            this.abbrevDescReplaceLabel = new System.Windows.Forms.Label();
            this.useQueryNameRadio = new System.Windows.Forms.RadioButton();
            this.abbrevDescReplaceText = new System.Windows.Forms.TextBox();
            this.preFixLabel = new System.Windows.Forms.Label();
            this.preFixIgnore = new System.Windows.Forms.TextBox();
            this.abbrevCategoryReplaceText = new System.Windows.Forms.TextBox();
            this.abbrevCategoryReplaceLabel = new System.Windows.Forms.Label();
            this.closeButton = new System.Windows.Forms.Button();
            this.descriptionTranslationLabel = new System.Windows.Forms.Label();
            this.categoryGroupBox.SuspendLayout();
            this.descriptionGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // abbrevCategoryText
            // 
            this.abbrevCategoryText.Location = new System.Drawing.Point(154, 19);
            this.abbrevCategoryText.Name = "abbrevCategoryText";
            this.abbrevCategoryText.Size = new System.Drawing.Size(144, 20);
            this.abbrevCategoryText.TabIndex = 1;
            this.abbrevCategoryText.TextChanged += new System.EventHandler(this.abbreviationText_TextChanged);
            // 
            // abbrevCategoryLabel
            // 
            this.abbrevCategoryLabel.AutoSize = true;
            this.abbrevCategoryLabel.Location = new System.Drawing.Point(42, 26);
            this.abbrevCategoryLabel.Name = "abbrevCategoryLabel";
            this.abbrevCategoryLabel.Size = new System.Drawing.Size(92, 13);
            this.abbrevCategoryLabel.TabIndex = 0;
            this.abbrevCategoryLabel.Text = "Find Abbreviation:";
            // 
            // categoryGroupBox
            // 
            this.categoryGroupBox.Controls.Add(this.translationCategoryLabel);
            this.categoryGroupBox.Controls.Add(this.translationCategoryRTFBox);
            this.categoryGroupBox.Controls.Add(this.categoryApplyBtn);
            this.categoryGroupBox.Controls.Add(this.abbrevCategoryText);
            this.categoryGroupBox.Controls.Add(this.abbrevCategoryLabel);
            this.categoryGroupBox.Controls.Add(this.abbrevCategoryReplaceLabel);
            this.categoryGroupBox.Controls.Add(this.abbrevCategoryReplaceText);
            this.categoryGroupBox.Location = new System.Drawing.Point(18, 13);
            this.categoryGroupBox.Name = "categoryGroupBox";
            this.categoryGroupBox.Size = new System.Drawing.Size(490, 164);
            this.categoryGroupBox.TabIndex = 0;
            this.categoryGroupBox.TabStop = false;
            this.categoryGroupBox.Text = "Category";
            // 
            // translationCategoryLabel
            // 
            this.translationCategoryLabel.AutoSize = true;
            this.translationCategoryLabel.Location = new System.Drawing.Point(40, 79);
            this.translationCategoryLabel.Name = "translationCategoryLabel";
            this.translationCategoryLabel.Size = new System.Drawing.Size(62, 13);
            this.translationCategoryLabel.TabIndex = 4;
            this.translationCategoryLabel.Text = "Translation:";
            // 
            // translationCategoryRTFBox
            // 
            this.translationCategoryRTFBox.Location = new System.Drawing.Point(35, 95);
            this.translationCategoryRTFBox.Name = "translationCategoryRTFBox";
            this.translationCategoryRTFBox.Size = new System.Drawing.Size(250, 65);
            this.translationCategoryRTFBox.TabIndex = 5;
            this.translationCategoryRTFBox.Text = "";
            // 
            // categoryApplyBtn
            // 
            this.categoryApplyBtn.Location = new System.Drawing.Point(325, 135);
            this.categoryApplyBtn.Name = "categoryApplyBtn";
            this.categoryApplyBtn.Size = new System.Drawing.Size(147, 23);
            this.categoryApplyBtn.TabIndex = 6;
            this.categoryApplyBtn.Text = "Apply &Category Update";
            this.categoryApplyBtn.UseVisualStyleBackColor = true;
            this.categoryApplyBtn.Click += new System.EventHandler(this.categoryApplyBtn_Click);
            // 
            // descriptionGroupBox
            // 
            this.descriptionGroupBox.Controls.Add(this.descriptionTranslationLabel);
            this.descriptionGroupBox.Controls.Add(this.reqPreFixLabel);
            this.descriptionGroupBox.Controls.Add(this.reqPreFixText);
            this.descriptionGroupBox.Controls.Add(this.descTranslateRTFBox);
            this.descriptionGroupBox.Controls.Add(this.descriptionUpdateButton);
            this.descriptionGroupBox.Controls.Add(this.abbrevDescText);
            this.descriptionGroupBox.Controls.Add(this.abbrevDescLabel);
            this.descriptionGroupBox.Controls.Add(this.usePascalRadio);
            this.descriptionGroupBox.Controls.Add(this.abbrevDescReplaceLabel);
            this.descriptionGroupBox.Controls.Add(this.useQueryNameRadio);
            this.descriptionGroupBox.Controls.Add(this.abbrevDescReplaceText);
            this.descriptionGroupBox.Controls.Add(this.preFixLabel);
            this.descriptionGroupBox.Controls.Add(this.preFixIgnore);
            this.descriptionGroupBox.Location = new System.Drawing.Point(18, 183);
            this.descriptionGroupBox.Name = "descriptionGroupBox";
            this.descriptionGroupBox.Size = new System.Drawing.Size(489, 285);
            this.descriptionGroupBox.TabIndex = 1;
            this.descriptionGroupBox.TabStop = false;
            this.descriptionGroupBox.Text = "Description";
            // 
            // reqPreFixLabel
            // 
            this.reqPreFixLabel.AutoSize = true;
            this.reqPreFixLabel.Location = new System.Drawing.Point(32, 26);
            this.reqPreFixLabel.Name = "reqPreFixLabel";
            this.reqPreFixLabel.Size = new System.Drawing.Size(85, 13);
            this.reqPreFixLabel.TabIndex = 0;
            this.reqPreFixLabel.Text = "Required Pre-fix:";
            // 
            // reqPreFixText
            // 
            this.reqPreFixText.Location = new System.Drawing.Point(126, 19);
            this.reqPreFixText.Name = "reqPreFixText";
            this.reqPreFixText.Size = new System.Drawing.Size(259, 20);
            this.reqPreFixText.TabIndex = 1;
            this.reqPreFixText.TextChanged += new System.EventHandler(this.reqPreFixText_TextChanged);
            // 
            // descTranslateRTFBox
            // 
            this.descTranslateRTFBox.Location = new System.Drawing.Point(34, 187);
            this.descTranslateRTFBox.Name = "descTranslateRTFBox";
            this.descTranslateRTFBox.Size = new System.Drawing.Size(250, 91);
            this.descTranslateRTFBox.TabIndex = 10;
            this.descTranslateRTFBox.Text = "";
            // 
            // descriptionUpdateButton
            // 
            this.descriptionUpdateButton.Location = new System.Drawing.Point(325, 255);
            this.descriptionUpdateButton.Name = "descriptionUpdateButton";
            this.descriptionUpdateButton.Size = new System.Drawing.Size(147, 23);
            this.descriptionUpdateButton.TabIndex = 11;
            this.descriptionUpdateButton.Text = "Apply &Description Update";
            this.descriptionUpdateButton.UseVisualStyleBackColor = true;
            this.descriptionUpdateButton.Click += new System.EventHandler(this.descriptionUpdateButton_Click);
            // 
            // abbrevDescText
            // 
            this.abbrevDescText.Location = new System.Drawing.Point(154, 113);
            this.abbrevDescText.Name = "abbrevDescText";
            this.abbrevDescText.Size = new System.Drawing.Size(144, 20);
            this.abbrevDescText.TabIndex = 7;
            this.abbrevDescText.TextChanged += new System.EventHandler(this.abbrevDescText_TextChanged);
            // 
            // abbrevDescLabel
            // 
            this.abbrevDescLabel.AutoSize = true;
            this.abbrevDescLabel.Location = new System.Drawing.Point(42, 120);
            this.abbrevDescLabel.Name = "abbrevDescLabel";
            this.abbrevDescLabel.Size = new System.Drawing.Size(92, 13);
            this.abbrevDescLabel.TabIndex = 6;
            this.abbrevDescLabel.Text = "Find Abbreviation:";
            // 
            // usePascalRadio
            // 
            this.usePascalRadio.AutoSize = true;
            this.usePascalRadio.Checked = true;
            this.usePascalRadio.Location = new System.Drawing.Point(34, 62);
            this.usePascalRadio.Name = "usePascalRadio";
            this.usePascalRadio.Size = new System.Drawing.Size(198, 17);
            this.usePascalRadio.TabIndex = 2;
            this.usePascalRadio.TabStop = true;
            this.usePascalRadio.Text = "Use Pascal Notation to Make Words";
            this.usePascalRadio.UseVisualStyleBackColor = true;
            this.usePascalRadio.CheckedChanged += new System.EventHandler(this.usePascalRadio_CheckedChanged);
            // 
            // abbrevDescReplaceLabel
            // 
            this.abbrevDescReplaceLabel.AutoSize = true;
            this.abbrevDescReplaceLabel.Location = new System.Drawing.Point(42, 146);
            this.abbrevDescReplaceLabel.Name = "abbrevDescReplaceLabel";
            this.abbrevDescReplaceLabel.Size = new System.Drawing.Size(96, 13);
            this.abbrevDescReplaceLabel.TabIndex = 8;
            this.abbrevDescReplaceLabel.Text = "Replace with Text:";
            // 
            // useQueryNameRadio
            // 
            this.useQueryNameRadio.AutoSize = true;
            this.useQueryNameRadio.Location = new System.Drawing.Point(280, 62);
            this.useQueryNameRadio.Name = "useQueryNameRadio";
            this.useQueryNameRadio.Size = new System.Drawing.Size(193, 17);
            this.useQueryNameRadio.TabIndex = 3;
            this.useQueryNameRadio.Text = "Use Exact QueryName After Pre-Fix";
            this.useQueryNameRadio.UseVisualStyleBackColor = true;
            // 
            // abbrevDescReplaceText
            // 
            this.abbrevDescReplaceText.Location = new System.Drawing.Point(154, 139);
            this.abbrevDescReplaceText.Name = "abbrevDescReplaceText";
            this.abbrevDescReplaceText.Size = new System.Drawing.Size(191, 20);
            this.abbrevDescReplaceText.TabIndex = 9;
            this.abbrevDescReplaceText.TextChanged += new System.EventHandler(this.abbrevDescReplaceText_TextChanged);
            // 
            // preFixLabel
            // 
            this.preFixLabel.AutoSize = true;
            this.preFixLabel.Location = new System.Drawing.Point(42, 94);
            this.preFixLabel.Name = "preFixLabel";
            this.preFixLabel.Size = new System.Drawing.Size(84, 13);
            this.preFixLabel.TabIndex = 4;
            this.preFixLabel.Text = "Pre-fix to Ignore:";
            // 
            // preFixIgnore
            // 
            this.preFixIgnore.Location = new System.Drawing.Point(154, 87);
            this.preFixIgnore.Name = "preFixIgnore";
            this.preFixIgnore.Size = new System.Drawing.Size(262, 20);
            this.preFixIgnore.TabIndex = 5;
            this.preFixIgnore.TextChanged += new System.EventHandler(this.prefixText_TextChanged);
            // 
            // abbrevCategoryReplaceText
            // 
            this.abbrevCategoryReplaceText.Location = new System.Drawing.Point(154, 45);
            this.abbrevCategoryReplaceText.Name = "abbrevCategoryReplaceText";
            this.abbrevCategoryReplaceText.Size = new System.Drawing.Size(191, 20);
            this.abbrevCategoryReplaceText.TabIndex = 3;
            this.abbrevCategoryReplaceText.TextChanged += new System.EventHandler(this.abbreviationText_TextChanged);
            // 
            // abbrevCategoryReplaceLabel
            // 
            this.abbrevCategoryReplaceLabel.AutoSize = true;
            this.abbrevCategoryReplaceLabel.Location = new System.Drawing.Point(42, 52);
            this.abbrevCategoryReplaceLabel.Name = "abbrevCategoryReplaceLabel";
            this.abbrevCategoryReplaceLabel.Size = new System.Drawing.Size(96, 13);
            this.abbrevCategoryReplaceLabel.TabIndex = 2;
            this.abbrevCategoryReplaceLabel.Text = "Replace with Text:";
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(343, 484);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(147, 23);
            this.closeButton.TabIndex = 2;
            this.closeButton.Text = "&Done";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // descriptionTranslationLabel
            // 
            this.descriptionTranslationLabel.AutoSize = true;
            this.descriptionTranslationLabel.Location = new System.Drawing.Point(40, 171);
            this.descriptionTranslationLabel.Name = "descriptionTranslationLabel";
            this.descriptionTranslationLabel.Size = new System.Drawing.Size(62, 13);
            this.descriptionTranslationLabel.TabIndex = 7;
            this.descriptionTranslationLabel.Text = "Translation:";
            // 
            // SetQueriesConstants
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(526, 519);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.descriptionGroupBox);
            this.Controls.Add(this.categoryGroupBox);
            this.Name = "SetQueriesConstants";
            this.Text = "Set Queries Constants";
            this.Load += new System.EventHandler(this.SetQueriesConstants_Load);
            this.categoryGroupBox.ResumeLayout(false);
            this.categoryGroupBox.PerformLayout();
            this.descriptionGroupBox.ResumeLayout(false);
            this.descriptionGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion Methods
    }
}
