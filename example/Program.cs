/*
 * Command-line example that takes a host and a package path, loads that package through the Dts10
 * factory and prints its steps. Main checks the argument count and whether the package exists
 * before loading. It returns 2 for bad usage, 1 when the package is absent or the load fails, and
 * 0 after printing. Print walks a list of steps recursively: a sequence prints its children one
 * level deeper and then its links, and a task host prints its task's type and every public
 * property by reflection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using TELLERA.SQLAngel.Service.DtsCommon;
using TELLERA.SQLAngel.Service.Dts100PkgParser;

namespace Dts100PkgParser.Example
{
    /// <summary>
    /// Loads a maintenance-plan package from an SSIS server and prints its steps, their task
    /// settings and the ordering links of each subplan.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // args[0] is the host and args[1] the package path, the reverse of the order in which
            // the library methods take them.
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: dotnet run --project example -- <host> <package path>");
                return 2;
            }
            IDtsApplication application = new Dts10Factory().CreateApplication();
            if (!application.ExistsOnDtsServer(args[1], args[0]))
            {
                Console.Error.WriteLine("No package {0} on {1}", args[1], args[0]);
                return 1;
            }
            IDtsPackage package;
            try
            {
                package = application.LoadFromDtsServer(args[1], args[0], Console.Error.WriteLine);
            }
            catch (InvalidOperationException)
            {
                // The error callback has already written what went wrong.
                return 1;
            }
            Console.WriteLine("Package {0} on {1}", args[1], args[0]);
            Print(package.Executables.ToList(), "  ");
            return 0;
        }

        private static void Print(List<IDtsExecutable> steps, string indent)
        {
            for (int i = 0; i < steps.Count; i++)
            {
                var sequence = steps[i] as IDtsSequence;
                if (sequence != null)
                {
                    Console.WriteLine("{0}[{1}] Sequence {2}", indent, i, sequence.Name);
                    List<IDtsExecutable> children = sequence.Executables.ToList();
                    Print(children, indent + "    ");
                    foreach (IDtsPrecedenceConstraint constraint in sequence.PrecedenceConstraints)
                    {
                        // Each link is shown as the positions of its two ends in children, found
                        // with Equal because wrappers are matched by the runtime object they hold;
                        // an end not among children prints as -1.
                        Console.WriteLine("{0}    link [{1}] -> [{2}] ({3})", indent,
                            children.FindIndex(constraint.PrecedenceExecutable.Equal),
                            children.FindIndex(constraint.ConstrainedExecutable.Equal), constraint.EvalOp);
                    }
                    continue;
                }
                var taskHost = steps[i] as IDtsTaskHost;
                // A step that is neither a sequence nor a task host, or whose task has no wrapper
                // (InnerObject null), is printed as not a maintenance task.
                object task = taskHost == null ? null : taskHost.InnerObject;
                if (task == null)
                {
                    Console.WriteLine("{0}[{1}] (not a maintenance task)", indent, i);
                    continue;
                }
                Console.WriteLine("{0}[{1}] {2}", indent, i, task.GetType().Name);
                foreach (PropertyInfo property in task.GetType().GetProperties())
                {
                    object value = property.GetValue(task);
                    // Collections such as SelectedDatabases are joined with "; " so their items
                    // print rather than the collection's type name; strings are excluded because a
                    // string is itself enumerable.
                    if (value is IEnumerable && !(value is string))
                    {
                        value = string.Join("; ", ((IEnumerable)value).Cast<object>());
                    }
                    Console.WriteLine("{0}    {1} = {2}", indent, property.Name, value);
                }
            }
        }
    }
}
