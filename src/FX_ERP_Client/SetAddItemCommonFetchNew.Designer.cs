namespace FX_ERP_Client
{
    partial class SetAddItemCommonFetchNew
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetAddItemCommonFetchNew));
            this.gdAddItem = new DevExpress.XtraGrid.GridControl();
            this.gvAddItem = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcColTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcColTypeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcColType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcFormulaDisp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcFormula = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcFormulaID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDepartID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcColID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.axQusuActiveX1 = new AxF_QusuClt.AxQusuActiveX();
            ((System.ComponentModel.ISupportInitialize)(this.gdAddItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAddItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axQusuActiveX1)).BeginInit();
            this.SuspendLayout();
            // 
            // gdAddItem
            // 
            this.gdAddItem.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // gdAddItem.EmbeddedNavigator
            // 
            this.gdAddItem.EmbeddedNavigator.Name = "";
            this.gdAddItem.Location = new System.Drawing.Point(0, 0);
            this.gdAddItem.MainView = this.gvAddItem;
            this.gdAddItem.Name = "gdAddItem";
            this.gdAddItem.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit1});
            this.gdAddItem.Size = new System.Drawing.Size(516, 351);
            this.gdAddItem.TabIndex = 0;
            this.gdAddItem.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAddItem});
            // 
            // gvAddItem
            // 
            this.gvAddItem.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcColTitle,
            this.gcColTypeName,
            this.gcColType,
            this.gcFormulaDisp,
            this.gcFormula,
            this.gcFormulaID,
            this.gcDepartID,
            this.gcColID});
            this.gvAddItem.GridControl = this.gdAddItem;
            this.gvAddItem.Name = "gvAddItem";
            this.gvAddItem.CalcRowHeight += new DevExpress.XtraGrid.Views.Grid.RowHeightEventHandler(this.gvAddItem_CalcRowHeight);
            this.gvAddItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gvAddItem_MouseDown);
            // 
            // gcColTitle
            // 
            this.gcColTitle.Caption = "报表列名称";
            this.gcColTitle.FieldName = "COLUMNNAME";
            this.gcColTitle.Name = "gcColTitle";
            this.gcColTitle.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((((DevExpress.XtraGrid.Columns.ColumnOptions.CanFiltered | DevExpress.XtraGrid.Columns.ColumnOptions.CanGrouped)
                        | DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved)
                        | DevExpress.XtraGrid.Columns.ColumnOptions.ReadOnly)));
            this.gcColTitle.VisibleIndex = 0;
            this.gcColTitle.Width = 142;
            // 
            // gcColTypeName
            // 
            this.gcColTypeName.Caption = "列类型";
            this.gcColTypeName.FieldName = "COLUMNTYPENAME";
            this.gcColTypeName.Name = "gcColTypeName";
            this.gcColTypeName.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((((DevExpress.XtraGrid.Columns.ColumnOptions.CanFiltered | DevExpress.XtraGrid.Columns.ColumnOptions.CanGrouped)
                        | DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted)
                        | DevExpress.XtraGrid.Columns.ColumnOptions.ReadOnly)));
            this.gcColTypeName.VisibleIndex = 1;
            this.gcColTypeName.Width = 142;
            // 
            // gcColType
            // 
            this.gcColType.Caption = "列类型";
            this.gcColType.FieldName = "COLUMNTYPE";
            this.gcColType.Name = "gcColType";
            this.gcColType.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((((DevExpress.XtraGrid.Columns.ColumnOptions.CanFiltered | DevExpress.XtraGrid.Columns.ColumnOptions.CanGrouped)
                        | DevExpress.XtraGrid.Columns.ColumnOptions.ReadOnly)
                        | DevExpress.XtraGrid.Columns.ColumnOptions.Invisible)));
            // 
            // gcFormulaDisp
            // 
            this.gcFormulaDisp.Caption = "取数公式";
            this.gcFormulaDisp.FieldName = "FORMULADISP";
            this.gcFormulaDisp.Name = "gcFormulaDisp";
            this.gcFormulaDisp.VisibleIndex = 2;
            this.gcFormulaDisp.Width = 143;
            // 
            // gcFormula
            // 
            this.gcFormula.Caption = "取数公式";
            this.gcFormula.FieldName = "FORMULA";
            this.gcFormula.Name = "gcFormula";
            // 
            // gcFormulaID
            // 
            this.gcFormulaID.Caption = "公式ID";
            this.gcFormulaID.FieldName = "FORMULAID";
            this.gcFormulaID.Name = "gcFormulaID";
            // 
            // gcDepartID
            // 
            this.gcDepartID.Caption = "单位ID";
            this.gcDepartID.FieldName = "FDEPARTID";
            this.gcDepartID.Name = "gcDepartID";
            // 
            // gcColID
            // 
            this.gcColID.Caption = "列ID";
            this.gcColID.FieldName = "COLID";
            this.gcColID.Name = "gcColID";
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.AutoHeight = false;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            this.repositoryItemButtonEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit1_ButtonClick);
            // 
            // axQusuActiveX1
            // 
            this.axQusuActiveX1.Location = new System.Drawing.Point(101, 301);
            this.axQusuActiveX1.Name = "axQusuActiveX1";
            this.axQusuActiveX1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axQusuActiveX1.OcxState")));
            this.axQusuActiveX1.Size = new System.Drawing.Size(75, 23);
            this.axQusuActiveX1.TabIndex = 1;
            this.axQusuActiveX1.Visible = false;
            // 
            // SetAddItemCommonFetchNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gdAddItem);
            this.Controls.Add(this.axQusuActiveX1);
            this.Name = "SetAddItemCommonFetchNew";
            this.Size = new System.Drawing.Size(516, 351);
            ((System.ComponentModel.ISupportInitialize)(this.gdAddItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAddItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axQusuActiveX1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gdAddItem;
        private DevExpress.XtraGrid.Views.Grid.GridView gvAddItem;
        private DevExpress.XtraGrid.Columns.GridColumn gcColTitle;
        private DevExpress.XtraGrid.Columns.GridColumn gcColTypeName;
        private DevExpress.XtraGrid.Columns.GridColumn gcFormulaDisp;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gcColType;
        private AxF_QusuClt.AxQusuActiveX axQusuActiveX1;
        private DevExpress.XtraGrid.Columns.GridColumn gcFormula;
        private DevExpress.XtraGrid.Columns.GridColumn gcFormulaID;
        private DevExpress.XtraGrid.Columns.GridColumn gcDepartID;
        private DevExpress.XtraGrid.Columns.GridColumn gcColID;

    }
}
