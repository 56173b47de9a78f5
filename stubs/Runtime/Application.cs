// Stand-in for the SSIS service's package store: the SSIS runtime Application, reading packages
// from folders instead of a server. Package path \A\B on host H is the file
// $DTS_PACKAGE_STORE/H/A/B.dtsx (the current directory when DTS_PACKAGE_STORE is unset), in the
// stand-in's own plain XML that README.md describes; it is not the .dtsx format.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Microsoft.SqlServer.Management.DatabaseMaintenance;

namespace Microsoft.SqlServer.Dts.Runtime
{
    public class Application
    {
        public bool ExistsOnDtsServer(string pkgPath, string ssisHost)
        {
            return File.Exists(PackageFile(pkgPath, ssisHost));
        }

        /// <summary>
        /// Each load error goes to events.OnError with the object being loaded as source and the
        /// name concerned as subComponent; the load then stops with InvalidOperationException.
        /// </summary>
        public Package LoadFromDtsServer(string pkgPath, string ssisHost, IDTSEvents events)
        {
            // Name stays unset on this stub's package, while a package loaded by the SSIS runtime
            // carries its stored name.
            var package = new Package();
            XDocument document;
            try
            {
                document = XDocument.Load(PackageFile(pkgPath, ssisHost));
            }
            catch (Exception e)
            {
                throw Fail(events, package, pkgPath, e.Message);
            }
            if (document.Root.Name != "Package")
            {
                throw Fail(events, package, document.Root.Name.LocalName, "unknown element");
            }
            ReadSteps(document.Root, package, package.Executables, events);
            return package;
        }

        private static string PackageFile(string pkgPath, string ssisHost)
        {
            var parts = new List<string> { Environment.GetEnvironmentVariable("DTS_PACKAGE_STORE") ?? "", ssisHost };
            parts.AddRange(pkgPath.Split(new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries));
            return Path.Combine(parts.ToArray()) + ".dtsx";
        }

        private static void ReadSteps(XElement element, DtsContainer container, List<Executable> executables, IDTSEvents events)
        {
            var sequence = container as Sequence;
            foreach (XElement child in element.Elements())
            {
                switch (child.Name.LocalName)
                {
                    case "Sequence":
                        var childSequence = new Sequence();
                        SetProperties(child.Attributes(), childSequence, childSequence, events);
                        ReadSteps(child, childSequence, childSequence.Executables, events);
                        executables.Add(childSequence);
                        break;
                    case "TaskHost":
                        executables.Add(ReadTaskHost(child, events));
                        break;
                    case "PrecedenceConstraint" when sequence != null:
                        // Read below, once all steps of the Sequence are known.
                        break;
                    default:
                        throw Fail(events, container, child.Name.LocalName, "unknown element");
                }
            }
            foreach (XElement child in element.Elements("PrecedenceConstraint"))
            {
                var constraint = new PrecedenceConstraint
                {
                    PrecedenceExecutable = FindStep(sequence, (string)child.Attribute("From"), events),
                    ConstrainedExecutable = FindStep(sequence, (string)child.Attribute("To"), events)
                };
                SetProperties(child.Attributes().Where(a => a.Name != "From" && a.Name != "To"), constraint, sequence, events);
                sequence.PrecedenceConstraints.Add(constraint);
            }
        }

        private static TaskHost ReadTaskHost(XElement element, IDTSEvents events)
        {
            var taskHost = new TaskHost { Name = (string)element.Attribute("Name") };
            string task = (string)element.Attribute("Task");
            Type type = typeof(ReportingTask).Assembly.GetType(typeof(ReportingTask).Namespace + "." + task);
            if (type == null || (type != typeof(ReportingTask) && !type.IsSubclassOf(typeof(DatabaseMaintenanceBaseTask))))
            {
                throw Fail(events, taskHost, task, "unknown task");
            }
            taskHost.InnerObject = Activator.CreateInstance(type);
            SetProperties(element.Attributes().Where(a => a.Name != "Name" && a.Name != "Task"), taskHost.InnerObject, taskHost, events);
            return taskHost;
        }

        private static Executable FindStep(Sequence sequence, string name, IDTSEvents events)
        {
            Executable step = sequence.Executables.OfType<DtsContainer>().FirstOrDefault(e => e.Name == name);
            if (step == null)
            {
                throw Fail(events, sequence, name, "names no step of this Sequence");
            }
            return step;
        }

        /// <summary>
        /// Sets each attribute's value on the target's property of the same name.
        /// </summary>
        private static void SetProperties(IEnumerable<XAttribute> attributes, object target, DtsObject source, IDTSEvents events)
        {
            foreach (XAttribute attribute in attributes)
            {
                string name = attribute.Name.LocalName;
                var property = target.GetType().GetProperty(name);
                if (property == null || !property.CanWrite)
                {
                    throw Fail(events, source, name, "names no property of " + target.GetType().Name);
                }
                object value;
                try
                {
                    value = ConvertValue(attribute.Value, property.PropertyType);
                }
                catch (Exception e)
                {
                    throw Fail(events, source, name, e.Message);
                }
                property.SetValue(target, value);
            }
        }

        private static object ConvertValue(string text, Type type)
        {
            if (type.IsEnum)
            {
                return Enum.Parse(type, text);
            }
            string[] items = text.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            if (type == typeof(ArrayList))
            {
                return new ArrayList(items);
            }
            if (type == typeof(string[]))
            {
                return items;
            }
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }

        private static Exception Fail(IDTSEvents events, DtsObject source, string subComponent, string description)
        {
            // The error code is always 0 here, where the SSIS runtime passes the error's own code.
            events.OnError(source, 0, subComponent, description, null, 0, null);
            return new InvalidOperationException(string.Format("{0}: {1}", subComponent, description));
        }
    }
}
