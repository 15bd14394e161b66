/*
 * Supplies the profile views and overlay artwork for a throttle-quadrant device built on
 * ControllerBase. Views turns a skin ID into an embedded-resource namespace, uses the default skin
 * when the ID is empty or has no resources, then builds a bitmap view and a grid view. GetImage2
 * reuses GetImage1, so both overlay sides show the same picture.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Microsoft.Win32;
using Saitek;
using Saitek.Interfaces;
using Saitek.Helpers;

namespace ThrottleQuadrant
{
	// Interface class
	public class Controller : Saitek.ControllerBase, IProfileDevice
	{
		private const string defaultSkinID = "_2b9d5817_37df_47e1_a1f9_3186682b4263";
		private const string Namespace = "ThrottleQuadrant";
		
		[System.CLSCompliant(false)]
		public System.Collections.ObjectModel.ReadOnlyCollection<Saitek.Interfaces.IProfileView> Views()
		{
			return Views(Controller.defaultSkinID);
		}
		
		[System.CLSCompliant(false)]
		public System.Collections.ObjectModel.ReadOnlyCollection<Saitek.Interfaces.IProfileView> Views(string skinID)
		{			
			List<IProfileView> Views = new List<IProfileView>();
			// The read-only collection wraps the list instead of copying it, so views added below
			// still appear in the returned result.
			ReadOnlyCollection<IProfileView> Profiles = new ReadOnlyCollection<IProfileView>(Views);

			// Get the main assembly and check/update the skinID (xxx_GUID, xxx_GUID_GUID, etc)
			string skinNamespace;
			
			if (skinID == string.Empty || skinID == null)
			{
				skinNamespace = "ThrottleQuadrant._2b9d5817_37df_47e1_a1f9_3186682b4263";
			}
			else
			{
				// Hyphens become underscores to form the resource namespace, so "ab-cd" gives
				// "ThrottleQuadrant._ab_cd".
				skinNamespace = "ThrottleQuadrant." + "_" + skinID.Replace('-', '_');
			}
			
			ViewInterface m_ViewInterface = new ViewInterface(System.Reflection.Assembly.GetExecutingAssembly(), skinNamespace);
			
			// If no resources exist under that namespace, the default skin is used instead.
			if (m_ViewInterface.IsValidResource == false)
			{
				skinNamespace = "ThrottleQuadrant._2b9d5817_37df_47e1_a1f9_3186682b4263";
			}
			
			// Add Our Api Views
			Views.Clear();
			
			// Each view is added only when the helper returns one, so the result can hold zero,
			// one or two views.
			IProfileView BmpView = ViewHelpers.GetInitializedView("BmpView.dll", skinNamespace, null, (skinNamespace + ".tq.ico"));
			if (BmpView != null)
			{
				BmpView.BackColor = Color.FromArgb(002, 004, 027);
				Views.Add(BmpView);
			}
			
			IProfileView GridPlusView = ViewHelpers.GetInitializedView("GridPlusView.dll", null, null, null);
			if (GridPlusView != null)
			{
				Views.Add(GridPlusView);
			}
			
			return Profiles;
		}
		
		// These two functions are used to override the images and names in the bmp view for overlay views (left and right)
		public override string GetName (string skinID)
		{
			return "Pro Flight Throttle Quadrant";
		}
		
		public override Bitmap GetImage1(string skinID)
		{
			Bitmap Image = base.GetImage1(skinID);
			
			// Override the bitmap image with a special overlay image
			string skinNamespace = "ThrottleQuadrant._2b9d5817_37df_47e1_a1f9_3186682b4263";
			// The overlay always comes from the default skin, whatever skinID is; if the PNG is
			// missing, the base class image is returned.
			System.IO.Stream KeyStream = GeneralHelpers.OpenAssemblyStream(skinNamespace + ".pf_throttle_quad.png", System.Reflection.Assembly.GetExecutingAssembly());
			if (KeyStream != null)
			{
				Image = new Bitmap(KeyStream);
			}
			return Image;
		}
		
		public override Bitmap GetImage2(string skinID)
		{
			return this.GetImage1(skinID);
		}
	}
}
