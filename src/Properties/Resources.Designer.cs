namespace SerialTunnel.Properties
{
	/// <summary>
	/// Strongly-typed access to the images in Resources.resx.
	/// </summary>
	internal class Resources
	{
		private static global::System.Resources.ResourceManager resourceMan;

		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					resourceMan = new global::System.Resources.ResourceManager("SerialTunnel.Properties.Resources", typeof(Resources).Assembly);
				}
				return resourceMan;
			}
		}

		internal static global::System.Drawing.Bitmap com
		{
			get
			{
				return (global::System.Drawing.Bitmap)ResourceManager.GetObject("com");
			}
		}

		internal static global::System.Drawing.Bitmap channel3
		{
			get
			{
				return (global::System.Drawing.Bitmap)ResourceManager.GetObject("channel3");
			}
		}

		internal static global::System.Drawing.Bitmap tcpcom
		{
			get
			{
				return (global::System.Drawing.Bitmap)ResourceManager.GetObject("tcpcom");
			}
		}
	}
}
