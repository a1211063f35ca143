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
				if (ReferenceEquals(resourceMan, null))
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
				object obj = ResourceManager.GetObject("createcnc", resourceCulture);
				return (byte[])obj;
			}
		}

		internal static byte[] fixdoc
		{
			get
			{
				object obj = ResourceManager.GetObject("fixdoc", resourceCulture);
				return (byte[])obj;
			}
		}

		internal static byte[] getoutline
		{
			get
			{
				object obj = ResourceManager.GetObject("getoutline", resourceCulture);
				return (byte[])obj;
			}
		}

		internal static byte[] getuserprops
		{
			get
			{
				object obj = ResourceManager.GetObject("getuserprops", resourceCulture);
				return (byte[])obj;
			}
		}

		internal static byte[] KanteGefast
		{
			get
			{
				object obj = ResourceManager.GetObject("KanteGefast", resourceCulture);
				return (byte[])obj;
			}
		}

		internal static byte[] KanteGerade
		{
			get
			{
				object obj = ResourceManager.GetObject("KanteGerade", resourceCulture);
				return (byte[])obj;
			}
		}

		internal static byte[] KanteGerundet
		{
			get
			{
				object obj = ResourceManager.GetObject("KanteGerundet", resourceCulture);
				return (byte[])obj;
			}
		}

		internal static byte[] NORVARIX
		{
			get
			{
				object obj = ResourceManager.GetObject("NORVARIX", resourceCulture);
				return (byte[])obj;
			}
		}

		internal static byte[] NORVARIX2
		{
			get
			{
				object obj = ResourceManager.GetObject("NORVARIX2", resourceCulture);
				return (byte[])obj;
			}
		}

		internal static byte[] saveaspng
		{
			get
			{
				object obj = ResourceManager.GetObject("saveaspng", resourceCulture);
				return (byte[])obj;
			}
		}
		
		internal static byte[] zoomglobal
		{
			get
			{
				object obj = ResourceManager.GetObject("zoomglobal", resourceCulture);
				return (byte[])obj;
			}
		}
	}
}
