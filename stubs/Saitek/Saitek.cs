// Stand-in for the host program's SDK and view DLLs, which no registry serves: only what the plug-in uses.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using Saitek.Interfaces;

namespace Saitek
{
	public class ControllerBase
	{
		public virtual string GetName(string skinID)
		{
			return null;
		}

		public virtual Bitmap GetImage1(string skinID)
		{
			return null;
		}

		public virtual Bitmap GetImage2(string skinID)
		{
			return null;
		}
	}
}

namespace Saitek.Interfaces
{
	public interface IProfileDevice
	{
		ReadOnlyCollection<IProfileView> Views();
		ReadOnlyCollection<IProfileView> Views(string skinID);
	}

	public interface IProfileView
	{
		Color BackColor { get; set; }
	}
}

namespace Saitek.Helpers
{
	public class ProfileView : IProfileView
	{
		public Color BackColor { get; set; }
		public string ViewDll { get; set; }
		public Icon Icon { get; set; }
	}

	public class ViewInterface
	{
		public ViewInterface(Assembly assembly, string skinNamespace)
		{
			IsValidResource = Array.Exists(assembly.GetManifestResourceNames(), name => name.StartsWith(skinNamespace + "."));
		}

		public bool IsValidResource { get; private set; }
	}

	public static class GeneralHelpers
	{
		public static Stream OpenAssemblyStream(string resourceName, Assembly assembly)
		{
			return assembly.GetManifestResourceStream(resourceName);
		}
	}

	public static class ViewHelpers
	{
		// Stands in for the host loading a view DLL, with the icon from the calling plug-in's resources.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IProfileView GetInitializedView(string viewDll, string skinNamespace, object parent, string iconResource)
		{
			Stream IconStream = iconResource == null ? null : GeneralHelpers.OpenAssemblyStream(iconResource, Assembly.GetCallingAssembly());
			return new ProfileView { ViewDll = viewDll, Icon = IconStream == null ? null : new Icon(IconStream) };
		}
	}
}
