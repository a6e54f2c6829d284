// Stands in for Aga.Controls.Tree.NodeControls.NodeIcon (TreeViewAdv): draws the Image property
// named by DataPropertyName.
using System.Drawing;

namespace Aga.Controls.Tree.NodeControls
{
	/// <summary>Shows an Image property of the nodes' model objects.</summary>
	public class NodeIcon : NodeControl
	{
		/// <summary>How the image fits the row (Clip: natural size, cut at the row's edges).</summary>
		public ImageScaleMode ScaleMode { get; set; }

		internal override bool AppliesTo(TreeNodeAdv node)
		{
			return GetValue(node) is Image;
		}

		internal override int MeasureWidth(TreeNodeAdv node, bool selected)
		{
			Image image = GetValue(node) as Image;
			return image != null ? image.Width : 0;
		}

		internal override void Draw(Graphics g, TreeNodeAdv node, Rectangle bounds, bool selected)
		{
			Image image = GetValue(node) as Image;
			if (image == null)
				return;
			Region clip = g.Clip;
			g.SetClip(bounds);
			g.DrawImage(image, bounds.X, bounds.Y + (bounds.Height - image.Height) / 2, image.Width, image.Height);
			g.Clip = clip;
		}
	}
}
