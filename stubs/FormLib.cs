// Stand-in for the device's form library: the program only declares these objects.
namespace FormLib
{
	public class FormLib { }
	public class ContextMenu { }
}
