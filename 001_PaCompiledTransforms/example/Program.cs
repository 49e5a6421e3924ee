/*
 * Runs one precompiled XSLT stylesheet from the command line. It checks the requested name against
 * a fixed list, loads that type from the PaCompiledTransforms assembly, then transforms INPUT into
 * OUTPUT using the stylesheet's own output settings.
 */
using System;
using System.Xml;
using System.Xml.Xsl;

// The calling program's part: load one compiled stylesheet by its class name and run it on a file.
static class Program
{
	static readonly string[] Stylesheets =
	{
		"phonology_export_view_to_CSS",
		"phonology_export_view_to_Word_2003_XML",
		"phonology_export_view_CV_chart_2b_features",
		"phonology_project_inventory_3b_description",
	};

	static int Main(string[] args)
	{
		// The type is null, giving the usage message and exit code 1, when there are not exactly
		// three arguments, the name is not listed, or the assembly does not resolve it.
		Type type = args.Length == 3 && Array.IndexOf(Stylesheets, args[0]) >= 0
			? Type.GetType(args[0] + ", PaCompiledTransforms") : null;
		if (type == null)
		{
			Console.Error.WriteLine("usage: PaTransformExample.exe STYLESHEET INPUT OUTPUT");
			Console.Error.WriteLine("STYLESHEET is one of: " + string.Join(", ", Stylesheets));
			return 1;
		}
		var transform = new XslCompiledTransform();
		transform.Load(type);
		using (XmlWriter output = XmlWriter.Create(args[2], transform.OutputSettings))
			transform.Transform(args[1], new XsltArgumentList(), output);
		return 0;
	}
}
