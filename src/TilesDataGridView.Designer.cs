namespace JsdEditor
{
    partial class TilesDataGridView
    {
        /// <summary> 
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    
        #region Код, автоматически созданный конструктором компонентов

        // <summary> 
        // Обязательный метод для поддержки конструктора - не изменяйте 
        // содержимое данного метода при помощи редактора кода.
        //</summary>
        private void InitializeComponent()
        {
            this.colShapeString = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colXPosRelToBase = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colYPosRelToBase = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPosRelToBase = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHitLocation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFlags2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOnRoof = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colPassable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // colShapeString
            // 
            this.colShapeString.HeaderText = "Структура";
            this.colShapeString.Name = "colShapeString";
            this.colShapeString.DataPropertyName = "ShapeString";
            this.colShapeString.ToolTipText = "Структура";
            this.colShapeString.Width = 300;
            // 
            // colXPosRelToBase
            // 
            this.colXPosRelToBase.HeaderText = "Смещение X";
            this.colXPosRelToBase.Name = "colXPosRelToBase";
            this.colXPosRelToBase.DataPropertyName = "XPosRelToBase";
            this.colXPosRelToBase.Width = 20;
            // 
            // colYPosRelToBase
            // 
            this.colYPosRelToBase.HeaderText = "Смещение Y";
            this.colYPosRelToBase.Name = "YPosRelToBase";
            this.colYPosRelToBase.DataPropertyName = "YPosRelToBase";
            this.colYPosRelToBase.ToolTipText = "Смещение Y";
            this.colYPosRelToBase.Width = 20;
            // 
            // colPosRelToBase
            // 
            this.colPosRelToBase.HeaderText = "PosRelToBase";
            this.colPosRelToBase.Name = "PosRelToBase";
            this.colPosRelToBase.ReadOnly = true;
            this.colPosRelToBase.DataPropertyName = "PosRelToBase";
            this.colPosRelToBase.ToolTipText = "\"single-axis\"";
            this.colPosRelToBase.Visible = false;
            this.colPosRelToBase.Width = 20;
            // 
            // colHitLocation
            // 
            this.colHitLocation.HeaderText = "HitLocation";
            this.colHitLocation.Name = "HitLocation";
            this.colHitLocation.DataPropertyName = "VehicleHitLocation";
            this.colHitLocation.ReadOnly = true;
            this.colHitLocation.ToolTipText = "HitLocation";
            this.colHitLocation.Visible = false;
            this.colHitLocation.Width = 20;
            // 
            // colFlags2
            // 
            this.colFlags2.HeaderText = "Флаги";
            this.colFlags2.Name = "Flags2";
            this.colFlags2.DataPropertyName = "Flags";
            this.colFlags2.ToolTipText = "Флаги";
            this.colFlags2.Visible = false;
            this.colFlags2.Width = 20;
            // 
            // colOnRoof
            // 
            this.colOnRoof.HeaderText = "Уровень крыши";
            this.colOnRoof.Name = "colOnRoof";
            this.colOnRoof.DataPropertyName = "TileOnRoof";
            this.colOnRoof.Width = 20;
            // 
            // colPassable
            // 
            this.colPassable.HeaderText = "Проходимый";
            this.colPassable.Name = "colPassable";
            this.colPassable.DataPropertyName = "TilePassable";
            this.colPassable.Width = 20;
            // 
            // TilesDataGridView
            // 
            this.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colShapeString,
            this.colXPosRelToBase,
            this.colYPosRelToBase,
            this.colPosRelToBase,
            this.colHitLocation,
            this.colFlags2,
            this.colOnRoof,
            this.colPassable});
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridViewTextBoxColumn colShapeString;
        private System.Windows.Forms.DataGridViewTextBoxColumn colXPosRelToBase;
        private System.Windows.Forms.DataGridViewTextBoxColumn colYPosRelToBase;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPosRelToBase;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHitLocation;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFlags2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colOnRoof;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colPassable;
    }
}
