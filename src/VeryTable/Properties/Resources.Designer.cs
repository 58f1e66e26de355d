namespace VeryTable.Properties
{
	/// <summary>
	///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
	/// </summary>
	[global::System.ComponentModel.LicenseProvider(typeof(global::App.Licensing.CipherLicenseProvider))]
	[global::System.Diagnostics.DebuggerNonUserCode]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	internal class Resources
	{

		private static global::System.Resources.ResourceManager resourceMan;

		private static global::System.Globalization.CultureInfo resourceCulture;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal Resources()
		{
			global::System.ComponentModel.LicenseManager.Validate(typeof(global::VeryTable.Properties.Resources));
			global::Startup.Initializer.Initialize();
		}

		/// <summary>
		///   このクラスによって使用されているキャッシュされた ResourceManager インスタンスを返します。
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("VeryTable.Properties.Resources", typeof(global::VeryTable.Properties.Resources).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}

		/// <summary>
		///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの
		///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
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

		/// <summary>
		///   (ビットマップ) に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
		/// </summary>
		internal static global::System.Drawing.Bitmap LogoImage
		{
			get
			{
				object obj = ResourceManager.GetObject("VT", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
	}
}
