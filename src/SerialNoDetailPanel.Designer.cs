namespace Erp.UI.App.CustomerPartXRefEntry
{
    using Ice.Lib.Framework;
    
    
    public class SerialNoDetailPanel : Ice.Lib.Framework.EpiBasePanel
    {
        
        private Ice.Lib.Framework.EpiGroupBox grpSerialMaskOpts;
        
        private Ice.Lib.Framework.EpiLabel lblSNMaskExample;
        
        private Ice.Lib.Framework.EpiRadioButton rbValidation;
        
        private Ice.Lib.Framework.EpiLabel lblSNMaskSuffix;
        
        private Ice.Lib.Framework.EpiLabel lblSNMaskPrefix;
        
        private Ice.Lib.Framework.EpiLabel lblSNMaskType;
        
        private Ice.Lib.Framework.EpiTextBox txtSNMaskDescription;
        
        private Ice.Lib.Framework.EpiTextBox txtSNMask;
        
        private Ice.Lib.Framework.EpiButton btnSerialMasks;
        
        private Ice.Lib.Framework.EpiTextBox txtSNMaskExample;
        
        private Ice.Lib.Framework.EpiTextBox txtSNMaskSuffix;
        
        private Ice.Lib.Framework.EpiTextBox txtSNMaskPrefix;
        
        private Ice.Lib.Framework.EpiLabel lblGeneration;
        
        private Ice.Lib.Framework.EpiLabel lblValidation;
        
        private Ice.Lib.Framework.EpiRadioButton rbGeneration;
        
        private System.ComponentModel.IContainer components;

        public SerialNoDetailPanel()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SerialNoDetailPanel));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            this.grpSerialMaskOpts = new Ice.Lib.Framework.EpiGroupBox();
            this.txtSNMaskSuffix = new Ice.Lib.Framework.EpiTextBox();
            this.txtSNMaskPrefix = new Ice.Lib.Framework.EpiTextBox();
            this.lblGeneration = new Ice.Lib.Framework.EpiLabel();
            this.lblValidation = new Ice.Lib.Framework.EpiLabel();
            this.rbGeneration = new Ice.Lib.Framework.EpiRadioButton();
            this.rbValidation = new Ice.Lib.Framework.EpiRadioButton();
            this.lblSNMaskSuffix = new Ice.Lib.Framework.EpiLabel();
            this.lblSNMaskPrefix = new Ice.Lib.Framework.EpiLabel();
            this.lblSNMaskType = new Ice.Lib.Framework.EpiLabel();
            this.txtSNMaskDescription = new Ice.Lib.Framework.EpiTextBox();
            this.txtSNMask = new Ice.Lib.Framework.EpiTextBox();
            this.btnSerialMasks = new Ice.Lib.Framework.EpiButton();
            this.lblSNMaskExample = new Ice.Lib.Framework.EpiLabel();
            this.txtSNMaskExample = new Ice.Lib.Framework.EpiTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.grpSerialMaskOpts)).BeginInit();
            this.grpSerialMaskOpts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSNMaskSuffix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSNMaskPrefix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSNMaskDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSNMask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSNMaskExample)).BeginInit();
            this.SuspendLayout();
            // 
            // grpSerialMaskOpts
            // 
            this.grpSerialMaskOpts.Controls.Add(this.txtSNMaskSuffix);
            this.grpSerialMaskOpts.Controls.Add(this.txtSNMaskPrefix);
            this.grpSerialMaskOpts.Controls.Add(this.lblGeneration);
            this.grpSerialMaskOpts.Controls.Add(this.lblValidation);
            this.grpSerialMaskOpts.Controls.Add(this.rbGeneration);
            this.grpSerialMaskOpts.Controls.Add(this.rbValidation);
            this.grpSerialMaskOpts.Controls.Add(this.lblSNMaskSuffix);
            this.grpSerialMaskOpts.Controls.Add(this.lblSNMaskPrefix);
            this.grpSerialMaskOpts.Controls.Add(this.lblSNMaskType);
            this.grpSerialMaskOpts.Controls.Add(this.txtSNMaskDescription);
            this.grpSerialMaskOpts.Controls.Add(this.txtSNMask);
            this.grpSerialMaskOpts.Controls.Add(this.btnSerialMasks);
            this.grpSerialMaskOpts.EpiGuid = "165edb67-465d-4301-b9ab-4e4747f6569d";
            this.grpSerialMaskOpts.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.grpSerialMaskOpts.Location = new System.Drawing.Point(5, 58);
            this.grpSerialMaskOpts.Name = "grpSerialMaskOpts";
            this.grpSerialMaskOpts.Size = new System.Drawing.Size(523, 128);
            this.grpSerialMaskOpts.TabIndex = 0;
            resources.ApplyResources(this.grpSerialMaskOpts, "grpSerialMaskOpts");
            // 
            // txtSNMaskSuffix
            // 
            resources.ApplyResources(appearance1, "appearance1");
            this.txtSNMaskSuffix.Appearance = appearance1;
            this.txtSNMaskSuffix.AutoSize = false;
            this.txtSNMaskSuffix.DBColumn = "SNMaskSuffix";
            this.txtSNMaskSuffix.EpiBinding = "CrossView.SNMaskSuffix";
            this.txtSNMaskSuffix.EpiGuid = "b8cb2b57-a77d-498e-9beb-066c33170ca0";
            this.txtSNMaskSuffix.EpiLabel = "lblSNMaskSuffix";
            this.txtSNMaskSuffix.Location = new System.Drawing.Point(249, 98);
            this.txtSNMaskSuffix.Name = "txtSNMaskSuffix";
            this.txtSNMaskSuffix.Size = new System.Drawing.Size(264, 21);
            this.txtSNMaskSuffix.TabIndex = 11;
            // 
            // txtSNMaskPrefix
            // 
            resources.ApplyResources(appearance2, "appearance2");
            this.txtSNMaskPrefix.Appearance = appearance2;
            this.txtSNMaskPrefix.AutoSize = false;
            this.txtSNMaskPrefix.DBColumn = "SNMaskPrefix";
            this.txtSNMaskPrefix.EpiBinding = "CrossView.SNMaskPrefix";
            this.txtSNMaskPrefix.EpiGuid = "c74deb60-8f8d-4aab-892a-d624c734c796";
            this.txtSNMaskPrefix.EpiLabel = "lblSNMaskPrefix";
            this.txtSNMaskPrefix.Location = new System.Drawing.Point(249, 71);
            this.txtSNMaskPrefix.Name = "txtSNMaskPrefix";
            this.txtSNMaskPrefix.Size = new System.Drawing.Size(264, 21);
            this.txtSNMaskPrefix.TabIndex = 10;
            // 
            // lblGeneration
            // 
            resources.ApplyResources(appearance3, "appearance3");
            this.lblGeneration.Appearance = appearance3;
            this.lblGeneration.EpiGuid = "5507d6e4-d476-4946-85ea-8189ff53105e";
            this.lblGeneration.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblGeneration.Location = new System.Drawing.Point(401, 45);
            this.lblGeneration.Name = "lblGeneration";
            this.lblGeneration.Size = new System.Drawing.Size(90, 20);
            this.lblGeneration.TabIndex = 9;
            resources.ApplyResources(this.lblGeneration, "lblGeneration");
            // 
            // lblValidation
            // 
            resources.ApplyResources(appearance4, "appearance4");
            this.lblValidation.Appearance = appearance4;
            this.lblValidation.EpiGuid = "6c4afe13-535c-4145-8ef0-c33e314205d7";
            this.lblValidation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblValidation.Location = new System.Drawing.Point(249, 46);
            this.lblValidation.Name = "lblValidation";
            this.lblValidation.Size = new System.Drawing.Size(122, 20);
            this.lblValidation.TabIndex = 8;
            resources.ApplyResources(this.lblValidation, "lblValidation");
            // 
            // rbGeneration
            // 
            this.rbGeneration.DBColumn = "SerialMaskMaskType";
            this.rbGeneration.EpiBinding = "CrossView.SerialMaskMaskType";
            this.rbGeneration.EpiGuid = "ea8942c1-ae72-4950-9120-583ab1f90068";
            this.rbGeneration.EpiLabel = "lblGeneration";
            this.rbGeneration.EpiRadioText = "1";
            this.rbGeneration.Location = new System.Drawing.Point(497, 49);
            this.rbGeneration.Name = "rbGeneration";
            this.rbGeneration.Size = new System.Drawing.Size(16, 16);
            this.rbGeneration.TabIndex = 7;
            this.rbGeneration.Text = "";
            resources.ApplyResources(this.rbGeneration, "rbGeneration");
            this.rbGeneration.UseAppStyling = false;
            // 
            // rbValidation
            // 
            this.rbValidation.DBColumn = "SerialMaskMaskType";
            this.rbValidation.EpiBinding = "CrossView.SerialMaskMaskType";
            this.rbValidation.EpiGuid = "d25ae6c3-aabe-4cac-a08c-242db7f22d38";
            this.rbValidation.EpiLabel = "lblValidation";
            this.rbValidation.EpiRadioText = "0";
            this.rbValidation.Location = new System.Drawing.Point(377, 49);
            this.rbValidation.Name = "rbValidation";
            this.rbValidation.Size = new System.Drawing.Size(18, 17);
            this.rbValidation.TabIndex = 6;
            this.rbValidation.Text = "";
            resources.ApplyResources(this.rbValidation, "rbValidation");
            this.rbValidation.UseAppStyling = false;
            // 
            // lblSNMaskSuffix
            // 
            resources.ApplyResources(appearance5, "appearance5");
            this.lblSNMaskSuffix.Appearance = appearance5;
            this.lblSNMaskSuffix.EpiGuid = "71bc383b-45c6-40d1-9a7d-02a646b82086";
            this.lblSNMaskSuffix.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblSNMaskSuffix.Location = new System.Drawing.Point(12, 100);
            this.lblSNMaskSuffix.Name = "lblSNMaskSuffix";
            this.lblSNMaskSuffix.Size = new System.Drawing.Size(231, 20);
            this.lblSNMaskSuffix.TabIndex = 5;
            resources.ApplyResources(this.lblSNMaskSuffix, "lblSNMaskSuffix");
            // 
            // lblSNMaskPrefix
            // 
            resources.ApplyResources(appearance6, "appearance6");
            this.lblSNMaskPrefix.Appearance = appearance6;
            this.lblSNMaskPrefix.EpiGuid = "212bbbb8-cf8e-4db6-9e7c-83c3f3f61bdc";
            this.lblSNMaskPrefix.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblSNMaskPrefix.Location = new System.Drawing.Point(12, 73);
            this.lblSNMaskPrefix.Name = "lblSNMaskPrefix";
            this.lblSNMaskPrefix.Size = new System.Drawing.Size(231, 20);
            this.lblSNMaskPrefix.TabIndex = 4;
            resources.ApplyResources(this.lblSNMaskPrefix, "lblSNMaskPrefix");
            // 
            // lblSNMaskType
            // 
            resources.ApplyResources(appearance7, "appearance7");
            this.lblSNMaskType.Appearance = appearance7;
            this.lblSNMaskType.EpiGuid = "00d1adcc-934c-4573-a4be-0a2235b6bd89";
            this.lblSNMaskType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblSNMaskType.Location = new System.Drawing.Point(12, 46);
            this.lblSNMaskType.Name = "lblSNMaskType";
            this.lblSNMaskType.Size = new System.Drawing.Size(231, 20);
            this.lblSNMaskType.TabIndex = 3;
            resources.ApplyResources(this.lblSNMaskType, "lblSNMaskType");
            // 
            // txtSNMaskDescription
            // 
            resources.ApplyResources(appearance8, "appearance8");
            this.txtSNMaskDescription.Appearance = appearance8;
            this.txtSNMaskDescription.AutoSize = false;
            this.txtSNMaskDescription.DBColumn = "SerialMaskDescription";
            this.txtSNMaskDescription.EpiBinding = "CrossView.SerialMaskDescription";
            this.txtSNMaskDescription.EpiGuid = "c399d73f-4c63-4356-88c8-ffbd8c54f165";
            this.txtSNMaskDescription.Location = new System.Drawing.Point(249, 18);
            this.txtSNMaskDescription.Name = "txtSNMaskDescription";
            this.txtSNMaskDescription.Size = new System.Drawing.Size(264, 21);
            this.txtSNMaskDescription.TabIndex = 2;
            // 
            // txtSNMask
            // 
            resources.ApplyResources(appearance9, "appearance9");
            this.txtSNMask.Appearance = appearance9;
            this.txtSNMask.AutoSize = false;
            this.txtSNMask.DBColumn = "SNMask";
            this.txtSNMask.EpiBinding = "CrossView.SNMask";
            this.txtSNMask.EpiGuid = "ab2ea8ce-96e7-4fdf-8166-de9a42e42b33";
            this.txtSNMask.EpiLabel = "btnSerialMasks";
            this.txtSNMask.Location = new System.Drawing.Point(145, 18);
            this.txtSNMask.Name = "txtSNMask";
            this.txtSNMask.Size = new System.Drawing.Size(98, 21);
            this.txtSNMask.TabIndex = 1;
            // 
            // btnSerialMasks
            // 
            this.btnSerialMasks.DBColumn = "SerialMaskSearch";
            this.btnSerialMasks.EpiBinding = "CrossView.SerialMaskSearch";
            this.btnSerialMasks.EpiGuid = "3ee732a1-59ae-4407-8380-3054e6ff4a59";
            this.btnSerialMasks.Location = new System.Drawing.Point(12, 18);
            this.btnSerialMasks.Name = "btnSerialMasks";
            this.btnSerialMasks.Size = new System.Drawing.Size(127, 22);
            this.btnSerialMasks.TabIndex = 0;
            resources.ApplyResources(this.btnSerialMasks, "btnSerialMasks");
            // 
            // lblSNMaskExample
            // 
            resources.ApplyResources(appearance10, "appearance10");
            this.lblSNMaskExample.Appearance = appearance10;
            this.lblSNMaskExample.EpiGuid = "4dcc3184-fb18-41e8-ae58-06e88e89b50c";
            this.lblSNMaskExample.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblSNMaskExample.Location = new System.Drawing.Point(17, 4);
            this.lblSNMaskExample.Name = "lblSNMaskExample";
            this.lblSNMaskExample.Size = new System.Drawing.Size(221, 20);
            this.lblSNMaskExample.TabIndex = 16;
            resources.ApplyResources(this.lblSNMaskExample, "lblSNMaskExample");
            // 
            // txtSNMaskExample
            // 
            resources.ApplyResources(appearance11, "appearance11");
            this.txtSNMaskExample.Appearance = appearance11;
            this.txtSNMaskExample.AutoSize = false;
            this.txtSNMaskExample.DBColumn = "SNMaskExample";
            this.txtSNMaskExample.EpiBinding = "CrossView.SNMaskExample";
            this.txtSNMaskExample.EpiGuid = "109c20f1-4e89-47e3-97d9-65660e08bd38";
            this.txtSNMaskExample.EpiLabel = "lblSNMaskExample";
            this.txtSNMaskExample.Location = new System.Drawing.Point(17, 31);
            this.txtSNMaskExample.Name = "txtSNMaskExample";
            this.txtSNMaskExample.Size = new System.Drawing.Size(501, 21);
            this.txtSNMaskExample.TabIndex = 17;
            // 
            // SerialNoDetailPanel
            // 
            this.Controls.Add(this.txtSNMaskExample);
            this.Controls.Add(this.lblSNMaskExample);
            this.Controls.Add(this.grpSerialMaskOpts);
            this.Name = "SerialNoDetailPanel";
            this.Size = new System.Drawing.Size(534, 190);
            this.Controls.SetChildIndex(this.grpSerialMaskOpts, 0);
            this.Controls.SetChildIndex(this.lblSNMaskExample, 0);
            this.Controls.SetChildIndex(this.txtSNMaskExample, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grpSerialMaskOpts)).EndInit();
            this.grpSerialMaskOpts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtSNMaskSuffix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSNMaskPrefix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSNMaskDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSNMask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSNMaskExample)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
