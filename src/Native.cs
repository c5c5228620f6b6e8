/*
 * Adds each native class name to the registry in Vcl.Native.Access, with one static loader per
 * class. Access.VCL_CreateObject throws for a name that is not registered, so a loader must run
 * before any control of that class opens its native object. Each string here must match the class
 * name its control opens letter for letter, because the tests compare the native ClassName
 * property against it. Adding a name twice only repeats an insert into a set.
 */
using Vcl.Native;

namespace Ixvotix.UserLabBasic.Native
{
	// Each loader makes its native class known to the native runtime, so that OpenVcl can create it.
	public static class TULLabel { public static void _LoadVCLLibrary_() { Access.VCL_RegisterClass( "TULLabel" ); } }
	public static class TULLabelLayer { public static void _LoadVCLLibrary_() { Access.VCL_RegisterClass( "TULLabelLayer" ); } }
	public static class TULAnalogLabelElement { public static void _LoadVCLLibrary_() { Access.VCL_RegisterClass( "TULAnalogLabelElement" ); } }
	public static class TULTimeLabelElement { public static void _LoadVCLLibrary_() { Access.VCL_RegisterClass( "TULTimeLabelElement" ); } }
	public static class TULExternalLabelElement { public static void _LoadVCLLibrary_() { Access.VCL_RegisterClass( "TULExternalLabelElement" ); } }
	public static class TULExternalLabelMatrixLayer { public static void _LoadVCLLibrary_() { Access.VCL_RegisterClass( "TULExternalLabelMatrixLayer" ); } }
	public static class TULImage { public static void _LoadVCLLibrary_() { Access.VCL_RegisterClass( "TULImage" ); } }
	public static class TULImageElement { public static void _LoadVCLLibrary_() { Access.VCL_RegisterClass( "TULImageElement" ); } }
	public static class TULImageLayer { public static void _LoadVCLLibrary_() { Access.VCL_RegisterClass( "TULImageLayer" ); } }
	public static class TULImageMatrixLayer { public static void _LoadVCLLibrary_() { Access.VCL_RegisterClass( "TULImageMatrixLayer" ); } }
}
