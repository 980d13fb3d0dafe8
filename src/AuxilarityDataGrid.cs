/*
 * Shows a list of auxiliary tile records in a grid with seven fixed columns, each bound by
 * property name to a record field, and an image column that cannot be edited. The constructor
 * builds the columns, replaces their header texts with localized ones, and binds the grid to a
 * BindingSource rather than to the list. Assigning AuxilarityRecords points that source at a new
 * list, and CurrentRecord reads back the item the source marks as current.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using JA2DataLoad;

namespace JsdEditor
{
    /// <summary>
    /// Datagrid for JsdAuxilarityRecords
    /// </summary>
    public class AuxilarityDataGrid : DataGridView
    {
        //======================================================
        #region Fields
        IContainer components;

        DataGridViewTextBoxColumn colCurrentFrame;
        DataGridViewImageColumn colImage;
        DataGridViewTextBoxColumn colWallOrientation;
        DataGridViewTextBoxColumn colNumberOfTiles;
        DataGridViewTextBoxColumn colFlags;
        DataGridViewTextBoxColumn colTileLocIndex;
        DataGridViewTextBoxColumn colNumberOfFrames;
        BindingSource bindingSource;
        RecordsList<JsdAuxilarityRecord> jsdAuxilarityRecords;
        #endregion

        //======================================================
        #region Constructor, Destructor, Component Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            this.colCurrentFrame = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colImage = new System.Windows.Forms.DataGridViewImageColumn();
            this.colWallOrientation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNumberOfTiles = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFlags = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTileLocIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNumberOfFrames = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // colCurrentFrame
            // 
            this.colCurrentFrame.DataPropertyName = "CurrentFrame";
            this.colCurrentFrame.HeaderText = "Текущий кадр";
            this.colCurrentFrame.Name = "colCurrentFrame";
            this.colCurrentFrame.Width = 30;
            // 
            // colImage
            // 
            this.colImage.DataPropertyName = "Image";
            this.colImage.HeaderText = "Изображение";
            this.colImage.Name = "colImage";
            this.colImage.ReadOnly = true;
            // 
            // colWallOrientation
            // 
            this.colWallOrientation.DataPropertyName = "WallOrientation";
            this.colWallOrientation.HeaderText = "Ориентация";
            this.colWallOrientation.Name = "colWallOrientation";
            this.colWallOrientation.Width = 30;
            // 
            // colNumberOfTiles
            // 
            this.colNumberOfTiles.DataPropertyName = "NumberOfTiles";
            this.colNumberOfTiles.HeaderText = "Число тайлов";
            this.colNumberOfTiles.Name = "colNumberOfTiles";
            this.colNumberOfTiles.Width = 30;
            // 
            // colFlags
            // 
            this.colFlags.DataPropertyName = "FlagsString";
            this.colFlags.HeaderText = "Флаги";
            this.colFlags.Name = "colFlags";
            this.colFlags.Width = 30;
            // 
            // colTileLocIndex
            // 
            this.colTileLocIndex.DataPropertyName = "TileLocIndex";
            this.colTileLocIndex.HeaderText = "Координаты тайла";
            this.colTileLocIndex.Name = "colTileLocIndex";
            this.colTileLocIndex.Width = 30;
            // 
            // colNumberOfFrames
            // 
            this.colNumberOfFrames.DataPropertyName = "NumberOfFrames";
            this.colNumberOfFrames.HeaderText = "Число кадров";
            this.colNumberOfFrames.Name = "colNumberOfFrames";
            this.colNumberOfFrames.Width = 30;
            // 
            // AuxilarityDataGrid
            // 
            this.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCurrentFrame,
            this.colImage,
            this.colWallOrientation,
            this.colNumberOfTiles,
            this.colFlags,
            this.colTileLocIndex,
            this.colNumberOfFrames});
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Constructor with container, that allows using with visual designer
        /// </summary>
        /// <param name="container"></param>
        public AuxilarityDataGrid(IContainer container) : this()
        {
            // The parameterless constructor has already built and bound the grid; registering it
            // lets the container dispose it along with its other components.
            container.Add(this);
        }

        /// <summary>
        /// The designer constructor: columns, localized texts and the binding, as with a container.
        /// </summary>
        public AuxilarityDataGrid()
        {
            // This builds the designer columns with fixed header texts; the localized texts below
            // overwrite them, so this call must come first.
            InitializeComponent();

            // Without this, binding a list would add one column per public record property next to
            // the designer columns, which are bound through DataPropertyName.
            AutoGenerateColumns      = false;

            // localized texts
            colCurrentFrame.HeaderText  = LocalizerNameSpace.Localizer.GetString("CurrentFrame");
            colFlags.HeaderText         = LocalizerNameSpace.Localizer.GetString("Flags");
            colImage.HeaderText         = LocalizerNameSpace.Localizer.GetString("Image");
            colNumberOfFrames.HeaderText= LocalizerNameSpace.Localizer.GetString("CountOfFrames");
            colNumberOfTiles.HeaderText = LocalizerNameSpace.Localizer.GetString("CountOfTiles");
            colTileLocIndex.HeaderText  = LocalizerNameSpace.Localizer.GetString("TileLocation");
            colWallOrientation.HeaderText=LocalizerNameSpace.Localizer.GetString("Orientation");
            #region DataSource

            // hooking up bindings
            bindingSource               = new BindingSource();
            // Lets the grid's new-item row add records through the binding source.
            bindingSource.AllowNew      = true;
            // Because the grid is bound to the source and not to the list, replacing the list
            // later only means changing the source's DataSource.
            this.DataSource             = bindingSource;
            // Starts with an empty list, so the grid has a source before any records are assigned.
            AuxilarityRecords           = new RecordsList<JsdAuxilarityRecord>();
            #endregion
        }

        void bindingSource_AddingNew(object sender, AddingNewEventArgs e)
        {
            MessageBox.Show("AddingNew");
        }

        #endregion

        //======================================================
        #region Properties
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public RecordsList<JsdAuxilarityRecord> AuxilarityRecords
        {
            get 
            {
                // Creates an empty list on first read when none is set, so the getter never
                // returns null.
                if (jsdAuxilarityRecords == null)
                {
                    jsdAuxilarityRecords = new RecordsList<JsdAuxilarityRecord>();
                }
                return jsdAuxilarityRecords; 
            }
            set { SetJsdAuxilarityRecords(value); }
        }

        private void SetJsdAuxilarityRecords(RecordsList<JsdAuxilarityRecord> jsdAuxilarityRecords)
        {
            this.jsdAuxilarityRecords = jsdAuxilarityRecords;
            // Rebinding makes the grid show the rows of the new list.
            bindingSource.DataSource = jsdAuxilarityRecords;
        }

        /// <summary>
        /// JsdAuxilarityRecord currently selected in the grid
        /// </summary>
        [Browsable(false)]
        public JsdAuxilarityRecord CurrentRecord
        {
            get 
            {
                // Null when the source has no current item, for example with an empty list.
                return bindingSource.Current as JsdAuxilarityRecord;
            }
        }

        #endregion
    }
}
