/*
 * Finds every ITestConfigurations export among the assemblies in the program's own folder through
 * MEF. With no arguments it prints each export's type name and the signal names in its table. With
 * arguments it looks up each name in every table and prints each match as indented JSON. A name
 * found in no table goes to standard error and makes the exit code 1, but the loop still goes on
 * to the rest of the names.
 */
using System;
using System.ComponentModel.Composition.Hosting;
using System.Text.Json;
using System.Text.Json.Serialization;
using NationalInstruments.RFStepTemplates.Common.Parameters;
using NationalInstruments.RFStepTemplates.TestConfigurations;

namespace ShowConfigurations
{
	/// <summary>
	/// Does the host's part: finds every ITestConfigurations export in its own folder through MEF
	/// and lists their signal names, or shows the parameters of the signal names it is given.
	/// </summary>
	public static class Program
	{
		public static int Main(string[] args)
		{
			using (var container = new CompositionContainer(new DirectoryCatalog(AppContext.BaseDirectory)))
			{
				var exports = container.GetExportedValues<ITestConfigurations>();
				if (args.Length == 0)
				{
					foreach (var export in exports)
					{
						Console.WriteLine(export.GetType().FullName);
						var table = export.GetConfigurations();
						if (table.Count == 0)
						{
							Console.WriteLine("  (no signals)");
						}
						foreach (var signalName in table.Keys)
						{
							Console.WriteLine("  " + signalName);
						}
					}
					return 0;
				}

				// The converter writes enum values as their member names rather than numbers.
				var options = new JsonSerializerOptions { WriteIndented = true };
				options.Converters.Add(new JsonStringEnumConverter());
				var exitCode = 0;
				foreach (var signalName in args)
				{
					// This is reset for each name, and the search doesn't stop at the first match,
					// so a name held by two tables prints twice.
					var found = false;
					foreach (var export in exports)
					{
						IRFStepTestParameters parameters;
						if (export.GetConfigurations().TryGetValue(signalName, out parameters))
						{
							found = true;
							Console.WriteLine(signalName + " (" + export.GetType().FullName + ")");
							// The runtime type is passed because the declared interface has no
							// members, and serializing through it would write an empty object.
							Console.WriteLine(JsonSerializer.Serialize(parameters, parameters.GetType(), options));
						}
					}
					if (!found)
					{
						Console.Error.WriteLine("No table holds the signal name '" + signalName + "'.");
						exitCode = 1;
					}
				}
				return exitCode;
			}
		}
	}
}
