using System.CodeDom.Compiler;
using System.Resources;
using System.Windows.Forms;

namespace NORVARIX.Properties
{
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCode]
	internal class Resources
	{

		private static global::System.Resources.ResourceManager resourceMan;

		private static global::System.Globalization.CultureInfo resourceCulture;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal Resources()
		{
		}

		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				bool flag = ReferenceEquals(resourceMan, null);
				if (flag)
				{
					ResourceManager temp = new ResourceManager("NORVARIX.Properties.Resources", typeof(Resources).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}

		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}

		internal static byte[] createcnc
		{
			get
			{
				object @object = ResourceManager.GetObject("createcnc", resourceCulture);
				return (byte[])@object;
			}
		}

		internal static byte[] fixdoc
		{
			get
			{
				object @object = ResourceManager.GetObject("fixdoc", resourceCulture);
				return (byte[])@object;
			}
		}

		internal static byte[] getoutline
		{
			get
			{
				object @object = ResourceManager.GetObject("getoutline", resourceCulture);
				return (byte[])@object;
			}
		}

		internal static byte[] getuserprops
		{
			get
			{
				object @object = ResourceManager.GetObject("getuserprops", resourceCulture);
				return (byte[])@object;
			}
		}

		internal static byte[] KanteGefast
		{
			get
			{
				object @object = ResourceManager.GetObject("KanteGefast", resourceCulture);
				return (byte[])@object;
			}
		}

		internal static byte[] KanteGerade
		{
			get
			{
				object @object = ResourceManager.GetObject("KanteGerade", resourceCulture);
				return (byte[])@object;
			}
		}

		internal static byte[] KanteGerundet
		{
			get
			{
				object @object = ResourceManager.GetObject("KanteGerundet", resourceCulture);
				return (byte[])@object;
			}
		}

		internal static byte[] NORVARIX
		{
			get
			{
				object @object = ResourceManager.GetObject("NORVARIX", resourceCulture);
				return (byte[])@object;
			}
		}

		internal static byte[] NORVARIX2
		{
			get
			{
				object @object = ResourceManager.GetObject("NORVARIX2", resourceCulture);
				return (byte[])@object;
			}
		}

		internal static byte[] saveaspng
		{
			get
			{
				object @object = ResourceManager.GetObject("saveaspng", resourceCulture);
				return (byte[])@object;
			}
		}
		
		internal static byte[] zoomglobal
		{
			get
			{
				object @object = ResourceManager.GetObject("zoomglobal", resourceCulture);
				return (byte[])@object;
			}
		}
	}
}
