namespace Erp.UI.App.CustomerPartXRefEntry
{
    partial class customerPartDetail
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(customerPartDetail));
            this.lblXPartNum = new Ice.Lib.Framework.EpiLabel();
            this.txtXPartNum = new Ice.Lib.Framework.EpiTextBox();
            this.lblXRevisionNum = new Ice.Lib.Framework.EpiLabel();
            this.txtXRevisionNum = new Ice.Lib.Framework.EpiTextBox();
            this.lblPartDescription = new Ice.Lib.Framework.EpiLabel();
            this.txtPartDescription = new Ice.Lib.Framework.EpiTextBox();
            this.lblEDIContainerType = new Ice.Lib.Framework.EpiLabel();
            this.txtEDIContainerType = new Ice.Lib.Framework.EpiTextBox();
            this.lblProductionPartNum = new Ice.Lib.Framework.EpiLabel();
            this.txtProductionPartNum = new Ice.Lib.Framework.EpiTextBox();
            this.lblProductionPartNumIsValid = new Ice.Lib.Framework.EpiLabel();
            this.chkProductionPartNumIsValid = new Ice.Lib.Framework.EpiCheckBox();
            this.lblServicePartNum = new Ice.Lib.Framework.EpiLabel();
            this.txtServicePartNum = new Ice.Lib.Framework.EpiTextBox();
            this.lblServicePartNumIsValid = new Ice.Lib.Framework.EpiLabel();
            this.chkServicePartNumIsValid = new Ice.Lib.Framework.EpiCheckBox();
            this.lblSNOverride = new Ice.Lib.Framework.EpiLabel();
            this.chkSNOverride = new Ice.Lib.Framework.EpiCheckBox();
            this.lblSNPrefixExampleSuffix = new Ice.Lib.Framework.EpiLabel();
            this.txtSNPrefixExampleSuffix = new Ice.Lib.Framework.EpiTextBox();
            this.serialNoDetailPanel1 = new Erp.UI.App.CustomerPartXRefEntry.SerialNoDetailPanel();
            ((System.ComponentModel.ISupportInitialize)(this.txtXPartNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtXRevisionNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPartDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEDIContainerType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductionPartNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkProductionPartNumIsValid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServicePartNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkServicePartNumIsValid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSNOverride)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSNPrefixExampleSuffix)).BeginInit();
            this.SuspendLayout();
            // 
            // lblXPartNum
            // 
            this.lblXPartNum.EpiGuid = "c2b20610-b642-4f9a-b406-fb6c7a32b4e5";
            this.lblXPartNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblXPartNum.Location = new System.Drawing.Point(8, 10);
            this.lblXPartNum.Name = "lblXPartNum";
            this.lblXPartNum.Size = new System.Drawing.Size(125, 20);
            this.lblXPartNum.TabIndex = 0;
            resources.ApplyResources(this.lblXPartNum, "lblXPartNum");
            // 
            // txtXPartNum
            // 
            this.txtXPartNum.AutoSize = false;
            this.txtXPartNum.DBColumn = "XPartNum";
            this.txtXPartNum.EpiBinding = "CrossView.XPartNum";
            this.txtXPartNum.EpiGuid = "5ab0eabe-4617-4b2e-bd6f-c00037d19732";
            this.txtXPartNum.EpiLabel = "lblXPartNum";
            this.txtXPartNum.Location = new System.Drawing.Point(135, 8);
            this.txtXPartNum.Name = "txtXPartNum";
            this.txtXPartNum.Size = new System.Drawing.Size(160, 21);
            this.txtXPartNum.TabIndex = 1;
            // 
            // lblXRevisionNum
            // 
            this.lblXRevisionNum.EpiGuid = "2a3dedb3-99e9-4598-9700-2b8b9c95874d";
            this.lblXRevisionNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblXRevisionNum.Location = new System.Drawing.Point(8, 36);
            this.lblXRevisionNum.Name = "lblXRevisionNum";
            this.lblXRevisionNum.Size = new System.Drawing.Size(125, 20);
            this.lblXRevisionNum.TabIndex = 2;
            resources.ApplyResources(this.lblXRevisionNum, "lblXRevisionNum");
            // 
            // txtXRevisionNum
            // 
            this.txtXRevisionNum.AutoSize = false;
            this.txtXRevisionNum.DBColumn = "XRevisionNum";
            this.txtXRevisionNum.EpiBinding = "CrossView.XRevisionNum";
            this.txtXRevisionNum.EpiGuid = "0fd4b3dd-33a9-44cb-89ce-9d8f1b24732f";
            this.txtXRevisionNum.EpiLabel = "lblXRevisionNum";
            this.txtXRevisionNum.Location = new System.Drawing.Point(135, 34);
            this.txtXRevisionNum.Name = "txtXRevisionNum";
            this.txtXRevisionNum.Size = new System.Drawing.Size(160, 21);
            this.txtXRevisionNum.TabIndex = 3;
            // 
            // lblPartDescription
            // 
            this.lblPartDescription.EpiGuid = "d817fdb8-aeaa-43df-b2ff-426d373a446d";
            this.lblPartDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblPartDescription.Location = new System.Drawing.Point(8, 62);
            this.lblPartDescription.Name = "lblPartDescription";
            this.lblPartDescription.Size = new System.Drawing.Size(125, 20);
            this.lblPartDescription.TabIndex = 4;
            resources.ApplyResources(this.lblPartDescription, "lblPartDescription");
            // 
            // txtPartDescription
            // 
            this.txtPartDescription.AutoSize = false;
            this.txtPartDescription.DBColumn = "PartDescription";
            this.txtPartDescription.EpiBinding = "CrossView.PartDescription";
            this.txtPartDescription.EpiGuid = "27ded8af-fa5e-4c9d-a7e8-40b88fc01fd5";
            this.txtPartDescription.EpiLabel = "lblPartDescription";
            this.txtPartDescription.Location = new System.Drawing.Point(135, 60);
            this.txtPartDescription.Name = "txtPartDescription";
            this.txtPartDescription.Size = new System.Drawing.Size(160, 21);
            this.txtPartDescription.TabIndex = 5;
            // 
            // lblEDIContainerType
            // 
            this.lblEDIContainerType.EpiGuid = "4d808933-7b94-4d4e-b41c-e918df8471f7";
            this.lblEDIContainerType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblEDIContainerType.Location = new System.Drawing.Point(8, 88);
            this.lblEDIContainerType.Name = "lblEDIContainerType";
            this.lblEDIContainerType.Size = new System.Drawing.Size(125, 20);
            this.lblEDIContainerType.TabIndex = 6;
            resources.ApplyResources(this.lblEDIContainerType, "lblEDIContainerType");
            // 
            // txtEDIContainerType
            // 
            this.txtEDIContainerType.AutoSize = false;
            this.txtEDIContainerType.DBColumn = "EDIContainerType";
            this.txtEDIContainerType.EpiBinding = "CrossView.EDIContainerType";
            this.txtEDIContainerType.EpiGuid = "3a50d178-5ba4-4a0b-bcb6-f7589a5c4087";
            this.txtEDIContainerType.EpiLabel = "lblEDIContainerType";
            this.txtEDIContainerType.Location = new System.Drawing.Point(135, 86);
            this.txtEDIContainerType.Name = "txtEDIContainerType";
            this.txtEDIContainerType.Size = new System.Drawing.Size(160, 21);
            this.txtEDIContainerType.TabIndex = 7;
            // 
            // lblProductionPartNum
            // 
            this.lblProductionPartNum.EpiGuid = "871ecec1-7d3a-48b6-a052-dcc726cf39eb";
            this.lblProductionPartNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblProductionPartNum.Location = new System.Drawing.Point(8, 114);
            this.lblProductionPartNum.Name = "lblProductionPartNum";
            this.lblProductionPartNum.Size = new System.Drawing.Size(125, 20);
            this.lblProductionPartNum.TabIndex = 8;
            resources.ApplyResources(this.lblProductionPartNum, "lblProductionPartNum");
            // 
            // txtProductionPartNum
            // 
            this.txtProductionPartNum.AutoSize = false;
            this.txtProductionPartNum.DBColumn = "ProductionPartNum";
            this.txtProductionPartNum.EpiBinding = "CrossView.ProductionPartNum";
            this.txtProductionPartNum.EpiGuid = "94c73141-607f-492d-aaf4-05569861685b";
            this.txtProductionPartNum.EpiLabel = "lblProductionPartNum";
            this.txtProductionPartNum.Location = new System.Drawing.Point(135, 112);
            this.txtProductionPartNum.Name = "txtProductionPartNum";
            this.txtProductionPartNum.Size = new System.Drawing.Size(160, 21);
            this.txtProductionPartNum.TabIndex = 9;
            // 
            // lblProductionPartNumIsValid
            // 
            this.lblProductionPartNumIsValid.EpiGuid = "c3da4202-a06b-4616-967c-dc3693433d25";
            this.lblProductionPartNumIsValid.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblProductionPartNumIsValid.Location = new System.Drawing.Point(8, 140);
            this.lblProductionPartNumIsValid.Name = "lblProductionPartNumIsValid";
            this.lblProductionPartNumIsValid.Size = new System.Drawing.Size(125, 20);
            this.lblProductionPartNumIsValid.TabIndex = 10;
            resources.ApplyResources(this.lblProductionPartNumIsValid, "lblProductionPartNumIsValid");
            // 
            // chkProductionPartNumIsValid
            // 
            this.chkProductionPartNumIsValid.DBColumn = "ProductionPartNumIsValid";
            this.chkProductionPartNumIsValid.EpiBinding = "CrossView.ProductionPartNumIsValid";
            this.chkProductionPartNumIsValid.EpiGuid = "380280a6-9a3c-41a3-a3f8-fa4dd6e05138";
            this.chkProductionPartNumIsValid.EpiLabel = "lblProductionPartNumIsValid";
            this.chkProductionPartNumIsValid.Location = new System.Drawing.Point(135, 138);
            this.chkProductionPartNumIsValid.Name = "chkProductionPartNumIsValid";
            this.chkProductionPartNumIsValid.Size = new System.Drawing.Size(16, 17);
            this.chkProductionPartNumIsValid.TabIndex = 11;
            // 
            // lblServicePartNum
            // 
            this.lblServicePartNum.EpiGuid = "3ff569e3-23be-4ce8-b7bb-63318658abd3";
            this.lblServicePartNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblServicePartNum.Location = new System.Drawing.Point(8, 166);
            this.lblServicePartNum.Name = "lblServicePartNum";
            this.lblServicePartNum.Size = new System.Drawing.Size(125, 20);
            this.lblServicePartNum.TabIndex = 12;
            resources.ApplyResources(this.lblServicePartNum, "lblServicePartNum");
            // 
            // txtServicePartNum
            // 
            this.txtServicePartNum.AutoSize = false;
            this.txtServicePartNum.DBColumn = "ServicePartNum";
            this.txtServicePartNum.EpiBinding = "CrossView.ServicePartNum";
            this.txtServicePartNum.EpiGuid = "17efbad7-c36f-47e0-adbc-281ca1c87ed8";
            this.txtServicePartNum.EpiLabel = "lblServicePartNum";
            this.txtServicePartNum.Location = new System.Drawing.Point(135, 164);
            this.txtServicePartNum.Name = "txtServicePartNum";
            this.txtServicePartNum.Size = new System.Drawing.Size(160, 21);
            this.txtServicePartNum.TabIndex = 13;
            // 
            // lblServicePartNumIsValid
            // 
            this.lblServicePartNumIsValid.EpiGuid = "22ddf9f5-82bb-4d27-8a32-2e7c7e0378ec";
            this.lblServicePartNumIsValid.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblServicePartNumIsValid.Location = new System.Drawing.Point(8, 192);
            this.lblServicePartNumIsValid.Name = "lblServicePartNumIsValid";
            this.lblServicePartNumIsValid.Size = new System.Drawing.Size(125, 20);
            this.lblServicePartNumIsValid.TabIndex = 14;
            resources.ApplyResources(this.lblServicePartNumIsValid, "lblServicePartNumIsValid");
            // 
            // chkServicePartNumIsValid
            // 
            this.chkServicePartNumIsValid.DBColumn = "ServicePartNumIsValid";
            this.chkServicePartNumIsValid.EpiBinding = "CrossView.ServicePartNumIsValid";
            this.chkServicePartNumIsValid.EpiGuid = "033718dd-661b-4a1b-9595-df4b074959d0";
            this.chkServicePartNumIsValid.EpiLabel = "lblServicePartNumIsValid";
            this.chkServicePartNumIsValid.Location = new System.Drawing.Point(135, 190);
            this.chkServicePartNumIsValid.Name = "chkServicePartNumIsValid";
            this.chkServicePartNumIsValid.Size = new System.Drawing.Size(16, 17);
            this.chkServicePartNumIsValid.TabIndex = 15;
            // 
            // lblSNOverride
            // 
            this.lblSNOverride.EpiGuid = "79e83ba3-cef5-4b38-b4d6-c30a515bbc5a";
            this.lblSNOverride.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblSNOverride.Location = new System.Drawing.Point(8, 218);
            this.lblSNOverride.Name = "lblSNOverride";
            this.lblSNOverride.Size = new System.Drawing.Size(125, 20);
            this.lblSNOverride.TabIndex = 16;
            resources.ApplyResources(this.lblSNOverride, "lblSNOverride");
            // 
            // chkSNOverride
            // 
            this.chkSNOverride.DBColumn = "SNOverride";
            this.chkSNOverride.EpiBinding = "CrossView.SNOverride";
            this.chkSNOverride.EpiGuid = "129010ac-b3fa-4571-b60e-ba4ad57250d4";
            this.chkSNOverride.EpiLabel = "lblSNOverride";
            this.chkSNOverride.Location = new System.Drawing.Point(135, 216);
            this.chkSNOverride.Name = "chkSNOverride";
            this.chkSNOverride.Size = new System.Drawing.Size(16, 17);
            this.chkSNOverride.TabIndex = 17;
            // 
            // lblSNPrefixExampleSuffix
            // 
            this.lblSNPrefixExampleSuffix.EpiGuid = "ba3cb784-7b91-476b-acc0-f484f86b3a54";
            this.lblSNPrefixExampleSuffix.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblSNPrefixExampleSuffix.Location = new System.Drawing.Point(8, 244);
            this.lblSNPrefixExampleSuffix.Name = "lblSNPrefixExampleSuffix";
            this.lblSNPrefixExampleSuffix.Size = new System.Drawing.Size(125, 20);
            this.lblSNPrefixExampleSuffix.TabIndex = 18;
            resources.ApplyResources(this.lblSNPrefixExampleSuffix, "lblSNPrefixExampleSuffix");
            // 
            // txtSNPrefixExampleSuffix
            // 
            this.txtSNPrefixExampleSuffix.AutoSize = false;
            this.txtSNPrefixExampleSuffix.DBColumn = "SNPrefixExampleSuffix";
            this.txtSNPrefixExampleSuffix.EpiBinding = "CrossView.SNPrefixExampleSuffix";
            this.txtSNPrefixExampleSuffix.EpiGuid = "2d25c7cf-ec69-436d-aa02-eea2273b2573";
            this.txtSNPrefixExampleSuffix.EpiLabel = "lblSNPrefixExampleSuffix";
            this.txtSNPrefixExampleSuffix.Location = new System.Drawing.Point(135, 242);
            this.txtSNPrefixExampleSuffix.Name = "txtSNPrefixExampleSuffix";
            this.txtSNPrefixExampleSuffix.Size = new System.Drawing.Size(160, 21);
            this.txtSNPrefixExampleSuffix.TabIndex = 19;
            // 
            // serialNoDetailPanel1
            // 
            this.serialNoDetailPanel1.EpiGuid = "d736cfb1-2fce-4c90-b320-273f797eccb3";
            this.serialNoDetailPanel1.Location = new System.Drawing.Point(300, 4);
            this.serialNoDetailPanel1.Name = "serialNoDetailPanel1";
            this.serialNoDetailPanel1.Size = new System.Drawing.Size(534, 190);
            this.serialNoDetailPanel1.TabIndex = 20;
            // 
            // customerPartDetail
            // 
            this.Controls.Add(this.lblXPartNum);
            this.Controls.Add(this.txtXPartNum);
            this.Controls.Add(this.lblXRevisionNum);
            this.Controls.Add(this.txtXRevisionNum);
            this.Controls.Add(this.lblPartDescription);
            this.Controls.Add(this.txtPartDescription);
            this.Controls.Add(this.lblEDIContainerType);
            this.Controls.Add(this.txtEDIContainerType);
            this.Controls.Add(this.lblProductionPartNum);
            this.Controls.Add(this.txtProductionPartNum);
            this.Controls.Add(this.lblProductionPartNumIsValid);
            this.Controls.Add(this.chkProductionPartNumIsValid);
            this.Controls.Add(this.lblServicePartNum);
            this.Controls.Add(this.txtServicePartNum);
            this.Controls.Add(this.lblServicePartNumIsValid);
            this.Controls.Add(this.chkServicePartNumIsValid);
            this.Controls.Add(this.lblSNOverride);
            this.Controls.Add(this.chkSNOverride);
            this.Controls.Add(this.lblSNPrefixExampleSuffix);
            this.Controls.Add(this.txtSNPrefixExampleSuffix);
            this.Controls.Add(this.serialNoDetailPanel1);
            this.Name = "customerPartDetail";
            this.Size = new System.Drawing.Size(875, 358);
            ((System.ComponentModel.ISupportInitialize)(this.txtXPartNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtXRevisionNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPartDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEDIContainerType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductionPartNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkProductionPartNumIsValid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServicePartNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkServicePartNumIsValid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSNOverride)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSNPrefixExampleSuffix)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private Ice.Lib.Framework.EpiLabel lblXPartNum;
        public Ice.Lib.Framework.EpiTextBox txtXPartNum;
        private Ice.Lib.Framework.EpiLabel lblXRevisionNum;
        public Ice.Lib.Framework.EpiTextBox txtXRevisionNum;
        private Ice.Lib.Framework.EpiLabel lblPartDescription;
        public Ice.Lib.Framework.EpiTextBox txtPartDescription;
        private Ice.Lib.Framework.EpiLabel lblEDIContainerType;
        public Ice.Lib.Framework.EpiTextBox txtEDIContainerType;
        private Ice.Lib.Framework.EpiLabel lblProductionPartNum;
        public Ice.Lib.Framework.EpiTextBox txtProductionPartNum;
        private Ice.Lib.Framework.EpiLabel lblProductionPartNumIsValid;
        public Ice.Lib.Framework.EpiCheckBox chkProductionPartNumIsValid;
        private Ice.Lib.Framework.EpiLabel lblServicePartNum;
        public Ice.Lib.Framework.EpiTextBox txtServicePartNum;
        private Ice.Lib.Framework.EpiLabel lblServicePartNumIsValid;
        public Ice.Lib.Framework.EpiCheckBox chkServicePartNumIsValid;
        private Ice.Lib.Framework.EpiLabel lblSNOverride;
        public Ice.Lib.Framework.EpiCheckBox chkSNOverride;
        private Ice.Lib.Framework.EpiLabel lblSNPrefixExampleSuffix;
        public Ice.Lib.Framework.EpiTextBox txtSNPrefixExampleSuffix;
        public SerialNoDetailPanel serialNoDetailPanel1;
    }
}
