using System;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.Serialization;
using System.Windows.Forms;
using ScriptManager.GUI;
using Xunit;

namespace ScriptManager.Tests
{
    [Collection("GUI against the server")]
    public class FormsResourcesTests
    {
        // Each form lays itself out from its own .resx (ComponentResourceManager): creating it must find the
        // resources and get a value of the cast's type for every key its InitializeComponent reads.
        [Fact]
        public void EveryFormFindsItsResources()
        {
            var failures = typeof(MainForm).Assembly.GetTypes()
                .Where(t => typeof(Form).IsAssignableFrom(t) && !t.IsAbstract && !t.ContainsGenericParameters)
                .Select(t => ResourceError(t))
                .Where(error => error != null)
                .ToList();

            Assert.Empty(failures);
        }

        private static string ResourceError(Type form)
        {
            var ctor = form.GetConstructors(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                .OrderBy(c => c.GetParameters().Length).First();
            Exception error = Run(() => ((Form)ctor.Invoke(ctor.GetParameters().Select(p => Argument(p.ParameterType)).ToArray())).Dispose());

            // A constructor that stops first on something else (the service is not there, an argument is empty):
            // run its layout code alone, on a form made without it.
            MethodInfo layout = form.GetMethod("InitializeComponent", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            if (error != null && !IsResourceError(error) && layout != null)
            {
                object bare = FormatterServices.GetUninitializedObject(form);
                form.BaseType.GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null).Invoke(bare, null);
                error = Run(() => layout.Invoke(bare, null));
                ((Form)bare).Dispose();
            }
            return error != null && IsResourceError(error) ? form.FullName + ": " + error : null;
        }

        private static Exception Run(Action action)
        {
            try { action(); return null; }
            catch (TargetInvocationException e) { return e.InnerException; }
        }

        // A missing .resx, or a key whose value is absent (null unboxed) or of another type than the cast.
        private static bool IsResourceError(Exception e) =>
            e is MissingManifestResourceException
            || (e is InvalidCastException || e is NullReferenceException) && (e.StackTrace ?? "").Contains("InitializeComponent");

        private static object Argument(Type type)
        {
            if (type == typeof(string)) return string.Empty;
            if (type.IsArray) return Array.CreateInstance(type.GetElementType(), 0);
            if (type.IsValueType) return Activator.CreateInstance(type);
            if (!type.IsAbstract && !typeof(Control).IsAssignableFrom(type) && type.GetConstructor(Type.EmptyTypes) != null) return Activator.CreateInstance(type);
            return null;
        }
    }
}
