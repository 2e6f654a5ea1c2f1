using Com.JalroLin.Products.RADGui.RADGuiLib.Reflection;

namespace Com.JalroLin.Samples.Sample1.Generated.Reflection {
/// <summary>
/// Identifies the assembly which holds the RAD Generated objects
/// </summary>
/// <remarks>
/// The responsebility of this class is to identify the assembly
/// that holds the RAD Generated objects. It is required that
/// it has to be located in namespace Generated.Reflection.
/// <pr>
/// See the doucmentation for the RADGui library for futher information.
/// </remarks>
public class ThisAssembly : IThisAssembly
{

}

}
