namespace Magick {

	// The Java interfaces of magick that only hold constants. Their constants are bound on the
	// classes of the same name (ClassType, ...); these interfaces are what the I*Invoker classes
	// implement when Java hands back an object seen only through one of them.

	// Metadata.xml XPath interface reference: path="/api/package[@name='magick']/interface[@name='ClassType']"
	[global::Android.Runtime.Register ("magick/ClassType", "", "Magick.IClassTypeInvoker")]
	public partial interface IClassType {
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='magick']/interface[@name='ColorspaceType']"
	[global::Android.Runtime.Register ("magick/ColorspaceType", "", "Magick.IColorspaceTypeInvoker")]
	public partial interface IColorspaceType {
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='magick']/interface[@name='CompositeOperator']"
	[global::Android.Runtime.Register ("magick/CompositeOperator", "", "Magick.ICompositeOperatorInvoker")]
	public partial interface ICompositeOperator {
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='magick']/interface[@name='CompressionType']"
	[global::Android.Runtime.Register ("magick/CompressionType", "", "Magick.ICompressionTypeInvoker")]
	public partial interface ICompressionType {
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='magick']/interface[@name='DecorationType']"
	[global::Android.Runtime.Register ("magick/DecorationType", "", "Magick.IDecorationTypeInvoker")]
	public partial interface IDecorationType {
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='magick']/interface[@name='ExceptionType']"
	[global::Android.Runtime.Register ("magick/ExceptionType", "", "Magick.IExceptionTypeInvoker")]
	public partial interface IExceptionType {
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='magick']/interface[@name='FilterType']"
	[global::Android.Runtime.Register ("magick/FilterType", "", "Magick.IFilterTypeInvoker")]
	public partial interface IFilterType {
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='magick']/interface[@name='GeometryFlags']"
	[global::Android.Runtime.Register ("magick/GeometryFlags", "", "Magick.IGeometryFlagsInvoker")]
	public partial interface IGeometryFlags {
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='magick']/interface[@name='GravityType']"
	[global::Android.Runtime.Register ("magick/GravityType", "", "Magick.IGravityTypeInvoker")]
	public partial interface IGravityType {
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='magick']/interface[@name='ImageType']"
	[global::Android.Runtime.Register ("magick/ImageType", "", "Magick.IImageTypeInvoker")]
	public partial interface IImageType {
	}
}
