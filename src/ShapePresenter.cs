/*
 * Keeps several views in step with one shape model. Assigning Data wraps the record in a new model
 * and pushes its ShapeData to every view. A ShapeChanged event from any view is applied to the
 * model, and then all views are refreshed, the sender included. Data must be set before any view
 * raises ShapeChanged, because model is null until then.
 */
using JA2DataLoad;
using System.Windows.Forms;

namespace JsdEditor
{
    public class ShapePresenter
    {
        private ShapeModel model;
        private IView[] views;

        public ShapePresenter(IView[] views)
        {
            this.views = views;
            foreach (IView view in this.views)
            {
                view.ShapeChanged += view_ShapeChanged;
            }
        }

        public JsdTileRecord Data
        {
            set
            {
                model = new ShapeModel(value);
                refreshViews();
            }
        }

        private void refreshViews()
        {
            foreach (IView view in views)
            {
                view.Data = model.ShapeData;
            }
        }

        void view_ShapeChanged(object sender, CellCheckedEventArgs args)
        {
            model.SetShapeDataChange(args.X, args.Y, args.Z, args.Checked, args.CellValue);
            refreshViews();
        }

    }
}
