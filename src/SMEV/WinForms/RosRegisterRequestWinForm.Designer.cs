namespace IS.DaldeNia.UI.Operation.SMEV.WinForms
{
    partial class RosRegisterRequestWinForm
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            this.cbCity = new IS.DaldeNia.UI.Common.WinControls.DataComboBoxEdit();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cbCityDistrict = new IS.DaldeNia.UI.Common.WinControls.DataComboBoxEdit();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cbRuralSettlement = new IS.DaldeNia.UI.Common.WinControls.DataComboBoxEdit();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cbVillage = new IS.DaldeNia.UI.Common.WinControls.DataComboBoxEdit();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cbStreet = new IS.DaldeNia.UI.Common.WinControls.DataComboBoxEdit();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.teHouse = new IS.DaldeNia.UI.Common.WinControls.DataComboBoxEdit();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.teHousing = new IS.DaldeNia.UI.Common.WinControls.DataComboBoxEdit();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.teFlat = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.teStructure = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.teIndex = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.btnIndex = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lbIndex = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.cbRegionDistrict = new IS.DaldeNia.UI.Common.WinControls.DataComboBoxEdit();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cbHousingType = new IS.DaldeNia.UI.Common.WinControls.DataComboBoxEdit();
            this.cbHouseType = new IS.DaldeNia.UI.Common.WinControls.DataComboBoxEdit();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.cbFlatType = new IS.DaldeNia.UI.Common.WinControls.DataComboBoxEdit();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cbStructureType = new IS.DaldeNia.UI.Common.WinControls.DataComboBoxEdit();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).BeginInit();
            this.layoutControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbFlatType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbHousingType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbHouseType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRegionDistrict.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teIndex.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFlat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teHousing.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teHouse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbStreet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbVillage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRuralSettlement.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCityDistrict.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbStructureType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teStructure.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.panelControl1);
            this.layoutControl1.Controls.Add(this.xtraTabControl1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(386, 231, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(683, 368);
            this.layoutControl1.TabIndex = 2;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.btnCancel);
            this.panelControl1.Controls.Add(this.btnOk);
            this.panelControl1.Location = new System.Drawing.Point(12, 313);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(659, 43);
            this.panelControl1.TabIndex = 19;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(579, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 17;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(498, 8);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.StyleController = this.layoutControl1;
            this.btnOk.TabIndex = 16;
            this.btnOk.Text = "OK";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 2, 10);
            this.layoutControlGroup1.Size = new System.Drawing.Size(683, 368);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.xtraTabControl1;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem3.Size = new System.Drawing.Size(663, 309);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.panelControl1;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 309);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(663, 47);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Location = new System.Drawing.Point(10, 2);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(663, 309);
            this.xtraTabControl1.TabIndex = 4;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage2,
            this.xtraTabPage1});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.layoutControl2);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(653, 258);
            this.xtraTabPage1.Text = "Запрос по лицу";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.layoutControl3);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(657, 281);
            this.xtraTabPage2.Text = "Запрос по адресу";
            // 
            // layoutControl2
            // 
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(0, 0);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup2;
            this.layoutControl2.Size = new System.Drawing.Size(653, 258);
            this.layoutControl2.TabIndex = 0;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "layoutControlGroup2";
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(653, 258);
            this.layoutControlGroup2.Text = "layoutControlGroup2";
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControl3
            // 
            this.layoutControl3.Controls.Add(this.cbStructureType);
            this.layoutControl3.Controls.Add(this.cbFlatType);
            this.layoutControl3.Controls.Add(this.cbHousingType);
            this.layoutControl3.Controls.Add(this.cbHouseType);
            this.layoutControl3.Controls.Add(this.cbRegionDistrict);
            this.layoutControl3.Controls.Add(this.btnIndex);
            this.layoutControl3.Controls.Add(this.teIndex);
            this.layoutControl3.Controls.Add(this.teFlat);
            this.layoutControl3.Controls.Add(this.teHousing);
            this.layoutControl3.Controls.Add(this.teHouse);
            this.layoutControl3.Controls.Add(this.cbStreet);
            this.layoutControl3.Controls.Add(this.cbVillage);
            this.layoutControl3.Controls.Add(this.cbRuralSettlement);
            this.layoutControl3.Controls.Add(this.cbCityDistrict);
            this.layoutControl3.Controls.Add(this.cbCity);
            this.layoutControl3.Controls.Add(this.teStructure);
            this.layoutControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl3.Location = new System.Drawing.Point(0, 0);
            this.layoutControl3.Name = "layoutControl3";
            this.layoutControl3.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(369, 185, 250, 350);
            this.layoutControl3.Root = this.layoutControlGroup3;
            this.layoutControl3.Size = new System.Drawing.Size(657, 281);
            this.layoutControl3.TabIndex = 0;
            this.layoutControl3.Text = "layoutControl3";
            // 
            // cbCity
            // 
            this.cbCity.Location = new System.Drawing.Point(99, 54);
            this.cbCity.Name = "cbCity";
            this.cbCity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject11, "", null, null, true)});
            this.cbCity.Properties.ImmediatePopup = true;
            this.cbCity.Properties.Sorted = true;
            this.cbCity.Size = new System.Drawing.Size(554, 20);
            this.cbCity.StyleController = this.layoutControl3;
            this.cbCity.TabIndex = 4;
            this.cbCity.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.comboDelete_ButtonClick);
            this.cbCity.Enter += new System.EventHandler(this.cbCity_Enter);
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "layoutControlGroup3";
            this.layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem11,
            this.layoutControlItem12,
            this.lbIndex,
            this.emptySpaceItem4,
            this.layoutControlItem14,
            this.layoutControlItem13,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem15,
            this.emptySpaceItem3,
            this.layoutControlItem16,
            this.layoutControlItem10,
            this.layoutControlItem20,
            this.layoutControlItem17});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup3.Size = new System.Drawing.Size(657, 281);
            this.layoutControlGroup3.Text = "layoutControlGroup3";
            this.layoutControlGroup3.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.cbCity;
            this.layoutControlItem2.CustomizationFormText = "Город";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 50);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(653, 24);
            this.layoutControlItem2.Text = "Город";
            this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(90, 20);
            this.layoutControlItem2.TextToControlDistance = 5;
            // 
            // cbCityDistrict
            // 
            this.cbCityDistrict.Location = new System.Drawing.Point(99, 78);
            this.cbCityDistrict.Name = "cbCityDistrict";
            this.cbCityDistrict.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject10, "", null, null, true)});
            this.cbCityDistrict.Properties.ImmediatePopup = true;
            this.cbCityDistrict.Properties.Sorted = true;
            this.cbCityDistrict.Size = new System.Drawing.Size(554, 20);
            this.cbCityDistrict.StyleController = this.layoutControl3;
            this.cbCityDistrict.TabIndex = 5;
            this.cbCityDistrict.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.comboDelete_ButtonClick);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.cbCityDistrict;
            this.layoutControlItem4.CustomizationFormText = "Район города";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 74);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(653, 24);
            this.layoutControlItem4.Text = "Район города";
            this.layoutControlItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(90, 20);
            this.layoutControlItem4.TextToControlDistance = 5;
            // 
            // cbRuralSettlement
            // 
            this.cbRuralSettlement.Location = new System.Drawing.Point(99, 102);
            this.cbRuralSettlement.Name = "cbRuralSettlement";
            this.cbRuralSettlement.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, "", null, null, true)});
            this.cbRuralSettlement.Properties.ImmediatePopup = true;
            this.cbRuralSettlement.Properties.Sorted = true;
            this.cbRuralSettlement.Size = new System.Drawing.Size(554, 20);
            this.cbRuralSettlement.StyleController = this.layoutControl3;
            this.cbRuralSettlement.TabIndex = 12;
            this.cbRuralSettlement.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.comboDelete_ButtonClick);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.cbRuralSettlement;
            this.layoutControlItem5.CustomizationFormText = "Сел. поселение";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 98);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(653, 24);
            this.layoutControlItem5.Text = "Сел. поселение";
            this.layoutControlItem5.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(90, 20);
            this.layoutControlItem5.TextToControlDistance = 5;
            // 
            // cbVillage
            // 
            this.cbVillage.Location = new System.Drawing.Point(99, 126);
            this.cbVillage.Name = "cbVillage";
            this.cbVillage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject8, "", null, null, true)});
            this.cbVillage.Properties.ImmediatePopup = true;
            this.cbVillage.Properties.Sorted = true;
            this.cbVillage.Size = new System.Drawing.Size(554, 20);
            this.cbVillage.StyleController = this.layoutControl3;
            this.cbVillage.TabIndex = 6;
            this.cbVillage.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.comboDelete_ButtonClick);
            this.cbVillage.Enter += new System.EventHandler(this.cbVillage_Enter);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.cbVillage;
            this.layoutControlItem6.CustomizationFormText = "Нас. пункт";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 122);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(653, 24);
            this.layoutControlItem6.Text = "Нас. пункт";
            this.layoutControlItem6.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(90, 20);
            this.layoutControlItem6.TextToControlDistance = 5;
            // 
            // cbStreet
            // 
            this.cbStreet.Location = new System.Drawing.Point(99, 150);
            this.cbStreet.Name = "cbStreet";
            this.cbStreet.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject7, "", null, null, true)});
            this.cbStreet.Properties.ImmediatePopup = true;
            this.cbStreet.Properties.Sorted = true;
            this.cbStreet.Size = new System.Drawing.Size(554, 20);
            this.cbStreet.StyleController = this.layoutControl3;
            this.cbStreet.TabIndex = 7;
            this.cbStreet.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.comboDelete_ButtonClick);
            this.cbStreet.Enter += new System.EventHandler(this.cbStreet_Enter);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.cbStreet;
            this.layoutControlItem7.CustomizationFormText = "Улица";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 146);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(653, 24);
            this.layoutControlItem7.Text = "Улица";
            this.layoutControlItem7.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(90, 20);
            this.layoutControlItem7.TextToControlDistance = 5;
            // 
            // teHouse
            // 
            this.teHouse.Location = new System.Drawing.Point(322, 174);
            this.teHouse.Name = "teHouse";
            this.teHouse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject6, "", null, null, true)});
            this.teHouse.Properties.ImmediatePopup = true;
            this.teHouse.Properties.Sorted = true;
            this.teHouse.Size = new System.Drawing.Size(119, 20);
            this.teHouse.StyleController = this.layoutControl3;
            this.teHouse.TabIndex = 8;
            this.teHouse.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.comboDelete_ButtonClick);
            this.teHouse.Enter += new System.EventHandler(this.teHouse_Enter);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.teHouse;
            this.layoutControlItem8.CustomizationFormText = "Дом";
            this.layoutControlItem8.Location = new System.Drawing.Point(233, 170);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(208, 24);
            this.layoutControlItem8.Text = "Дом";
            this.layoutControlItem8.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(80, 20);
            this.layoutControlItem8.TextToControlDistance = 5;
            // 
            // teHousing
            // 
            this.teHousing.Location = new System.Drawing.Point(322, 198);
            this.teHousing.Name = "teHousing";
            this.teHousing.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, "", null, null, true)});
            this.teHousing.Properties.ImmediatePopup = true;
            this.teHousing.Properties.Sorted = true;
            this.teHousing.Size = new System.Drawing.Size(119, 20);
            this.teHousing.StyleController = this.layoutControl3;
            this.teHousing.TabIndex = 9;
            this.teHousing.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.comboDelete_ButtonClick);
            this.teHousing.Enter += new System.EventHandler(this.teHousing_Enter);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.teHousing;
            this.layoutControlItem9.CustomizationFormText = "Корпус";
            this.layoutControlItem9.Location = new System.Drawing.Point(233, 194);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(208, 24);
            this.layoutControlItem9.Text = "Корпус";
            this.layoutControlItem9.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(80, 20);
            this.layoutControlItem9.TextToControlDistance = 5;
            // 
            // teFlat
            // 
            this.teFlat.Location = new System.Drawing.Point(322, 246);
            this.teFlat.Name = "teFlat";
            this.teFlat.Size = new System.Drawing.Size(119, 20);
            this.teFlat.StyleController = this.layoutControl3;
            this.teFlat.TabIndex = 10;
            // 
            // teStructure
            // 
            this.teStructure.Location = new System.Drawing.Point(322, 222);
            this.teStructure.Name = "teStructure";
            this.teStructure.Size = new System.Drawing.Size(119, 20);
            this.teStructure.StyleController = this.layoutControl3;
            this.teStructure.TabIndex = 10;
            // 
            // teIndex
            // 
            this.teIndex.Location = new System.Drawing.Point(99, 4);
            this.teIndex.Name = "teIndex";
            this.teIndex.Size = new System.Drawing.Size(110, 20);
            this.teIndex.StyleController = this.layoutControl3;
            this.teIndex.TabIndex = 20;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.teFlat;
            this.layoutControlItem10.CustomizationFormText = "Квартира/офис";
            this.layoutControlItem10.Location = new System.Drawing.Point(233, 242);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(208, 24);
            this.layoutControlItem10.Text = "Квартира/офис";
            this.layoutControlItem10.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(80, 20);
            this.layoutControlItem10.TextToControlDistance = 5;
            // 
            // btnIndex
            // 
            this.btnIndex.Location = new System.Drawing.Point(213, 4);
            this.btnIndex.Name = "btnIndex";
            this.btnIndex.Size = new System.Drawing.Size(106, 22);
            this.btnIndex.StyleController = this.layoutControl3;
            this.btnIndex.TabIndex = 7;
            this.btnIndex.TabStop = false;
            this.btnIndex.Text = "Индекс";
            this.btnIndex.Click += new System.EventHandler(this.btnIndex_Click);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.teIndex;
            this.layoutControlItem11.CustomizationFormText = "Индекс";
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(209, 26);
            this.layoutControlItem11.Text = "Индекс";
            this.layoutControlItem11.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem11.TextSize = new System.Drawing.Size(90, 20);
            this.layoutControlItem11.TextToControlDistance = 5;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.btnIndex;
            this.layoutControlItem12.CustomizationFormText = "layoutControlItem12";
            this.layoutControlItem12.Location = new System.Drawing.Point(209, 0);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(110, 26);
            this.layoutControlItem12.Text = "layoutControlItem12";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextToControlDistance = 0;
            this.layoutControlItem12.TextVisible = false;
            // 
            // lbIndex
            // 
            this.lbIndex.AllowHotTrack = false;
            this.lbIndex.CustomizationFormText = "emptySpaceItem3";
            this.lbIndex.Location = new System.Drawing.Point(319, 0);
            this.lbIndex.Name = "lbIndex";
            this.lbIndex.Size = new System.Drawing.Size(334, 26);
            this.lbIndex.Text = "lbIndex";
            this.lbIndex.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem4.Location = new System.Drawing.Point(441, 170);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(212, 107);
            this.emptySpaceItem4.Text = "emptySpaceItem4";
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // cbRegionDistrict
            // 
            this.cbRegionDistrict.Location = new System.Drawing.Point(99, 30);
            this.cbRegionDistrict.Name = "cbRegionDistrict";
            this.cbRegionDistrict.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject4, "", null, null, true)});
            this.cbRegionDistrict.Properties.ImmediatePopup = true;
            this.cbRegionDistrict.Properties.Sorted = true;
            this.cbRegionDistrict.Size = new System.Drawing.Size(554, 20);
            this.cbRegionDistrict.StyleController = this.layoutControl3;
            this.cbRegionDistrict.TabIndex = 3;
            this.cbRegionDistrict.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.comboDelete_ButtonClick);
            this.cbRegionDistrict.Enter += new System.EventHandler(this.cbRegionDistrict_Enter);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.cbRegionDistrict;
            this.layoutControlItem14.CustomizationFormText = "Район области";
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(653, 24);
            this.layoutControlItem14.Text = "Район области";
            this.layoutControlItem14.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem14.TextSize = new System.Drawing.Size(90, 20);
            this.layoutControlItem14.TextToControlDistance = 5;
            // 
            // cbHousingType
            // 
            this.cbHousingType.Location = new System.Drawing.Point(114, 198);
            this.cbHousingType.Name = "cbHousingType";
            this.cbHousingType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, true)});
            this.cbHousingType.Properties.ImmediatePopup = true;
            this.cbHousingType.Properties.Sorted = true;
            this.cbHousingType.Size = new System.Drawing.Size(119, 20);
            this.cbHousingType.StyleController = this.layoutControl3;
            this.cbHousingType.TabIndex = 10;
            this.cbHousingType.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.comboDelete_ButtonClick);
            this.cbHousingType.Enter += new System.EventHandler(this.cbHousingType_Enter);
            // 
            // cbHouseType
            // 
            this.cbHouseType.Location = new System.Drawing.Point(114, 174);
            this.cbHouseType.Name = "cbHouseType";
            this.cbHouseType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, "", null, null, true)});
            this.cbHouseType.Properties.ImmediatePopup = true;
            this.cbHouseType.Properties.Sorted = true;
            this.cbHouseType.Size = new System.Drawing.Size(119, 20);
            this.cbHouseType.StyleController = this.layoutControl3;
            this.cbHouseType.TabIndex = 9;
            this.cbHouseType.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.comboDelete_ButtonClick);
            this.cbHouseType.Enter += new System.EventHandler(this.cbHouseType_Enter);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.cbHouseType;
            this.layoutControlItem13.CustomizationFormText = "Тип дома";
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 170);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(233, 24);
            this.layoutControlItem13.Text = "Тип дома";
            this.layoutControlItem13.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem13.TextSize = new System.Drawing.Size(105, 20);
            this.layoutControlItem13.TextToControlDistance = 5;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.cbHousingType;
            this.layoutControlItem15.CustomizationFormText = "Тип корпуса";
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 194);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(233, 24);
            this.layoutControlItem15.Text = "Тип корпуса";
            this.layoutControlItem15.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem15.TextSize = new System.Drawing.Size(105, 20);
            this.layoutControlItem15.TextToControlDistance = 5;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 266);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(441, 11);
            this.emptySpaceItem3.Text = "emptySpaceItem3";
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // cbFlatType
            // 
            this.cbFlatType.Location = new System.Drawing.Point(114, 246);
            this.cbFlatType.Name = "cbFlatType";
            this.cbFlatType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.cbFlatType.Properties.ImmediatePopup = true;
            this.cbFlatType.Properties.Sorted = true;
            this.cbFlatType.Size = new System.Drawing.Size(119, 20);
            this.cbFlatType.StyleController = this.layoutControl3;
            this.cbFlatType.TabIndex = 11;
            this.cbFlatType.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.comboDelete_ButtonClick);
            this.cbFlatType.Enter += new System.EventHandler(this.cbFlatType_Enter);
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.cbFlatType;
            this.layoutControlItem16.CustomizationFormText = "Тип квартиры/офиса";
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 242);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(233, 24);
            this.layoutControlItem16.Text = "Тип квартиры/офиса";
            this.layoutControlItem16.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem16.TextSize = new System.Drawing.Size(105, 20);
            this.layoutControlItem16.TextToControlDistance = 5;
            // 
            // cbStructureType
            // 
            this.cbStructureType.Location = new System.Drawing.Point(114, 222);
            this.cbStructureType.Name = "cbStructureType";
            this.cbStructureType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject12, "", null, null, true)});
            this.cbStructureType.Properties.ImmediatePopup = true;
            this.cbStructureType.Properties.Sorted = true;
            this.cbStructureType.Size = new System.Drawing.Size(119, 20);
            this.cbStructureType.StyleController = this.layoutControl3;
            this.cbStructureType.TabIndex = 11;
            this.cbStructureType.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.comboDelete_ButtonClick);
            this.cbStructureType.Enter += new System.EventHandler(this.cbStructureType_Enter);
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.cbStructureType;
            this.layoutControlItem20.CustomizationFormText = "Тип строения";
            this.layoutControlItem20.Location = new System.Drawing.Point(0, 218);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(233, 24);
            this.layoutControlItem20.Text = "Тип строения";
            this.layoutControlItem20.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem20.TextSize = new System.Drawing.Size(105, 13);
            this.layoutControlItem20.TextToControlDistance = 5;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.teStructure;
            this.layoutControlItem17.CustomizationFormText = "Строение";
            this.layoutControlItem17.Location = new System.Drawing.Point(233, 218);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(208, 24);
            this.layoutControlItem17.Text = "Строение";
            this.layoutControlItem17.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem17.TextSize = new System.Drawing.Size(80, 20);
            this.layoutControlItem17.TextToControlDistance = 5;
            // 
            // RosRegisterRequestWinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(683, 368);
            this.Controls.Add(this.layoutControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RosRegisterRequestWinForm";
            this.Text = "Запрос на предоставление сведений";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).EndInit();
            this.layoutControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbFlatType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbHousingType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbHouseType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRegionDistrict.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teIndex.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFlat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teHousing.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teHouse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbStreet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbVillage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRuralSettlement.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCityDistrict.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbStructureType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teStructure.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private Common.WinControls.DataComboBoxEdit cbCity;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private Common.WinControls.DataComboBoxEdit cbCityDistrict;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private Common.WinControls.DataComboBoxEdit cbRuralSettlement;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private Common.WinControls.DataComboBoxEdit cbVillage;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private Common.WinControls.DataComboBoxEdit cbStreet;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private Common.WinControls.DataComboBoxEdit teHouse;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private Common.WinControls.DataComboBoxEdit teHousing;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private Common.WinControls.DataTextEdit teFlat;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private Common.WinControls.DataTextEdit teIndex;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.SimpleButton btnIndex;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.EmptySpaceItem lbIndex;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private Common.WinControls.DataComboBoxEdit cbRegionDistrict;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private Common.WinControls.DataComboBoxEdit cbHousingType;
        private Common.WinControls.DataComboBoxEdit cbHouseType;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private Common.WinControls.DataComboBoxEdit cbFlatType;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private Common.WinControls.DataComboBoxEdit cbStructureType;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private Common.WinControls.DataTextEdit teStructure;
    }
}
