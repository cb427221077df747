namespace Tickets {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Web.Mvc;

    /// <summary>
    /// Finds views that are compiled into the site's assembly, whose .cshtml files are not on disk.
    /// A view's class is named by ASP.NET's own rule: "ASP._Page_" and the virtual path, with '/'
    /// and '.' turned into '_'. Views without such a class are left to Razor on disk.
    /// </summary>
    public class CompiledRazorViewEngine : RazorViewEngine {

        private static Type CompiledType(string virtualPath) {
            string name = "ASP._Page_" + virtualPath.TrimStart('~', '/').Replace('/', '_').Replace('.', '_');
            return typeof(CompiledRazorViewEngine).Assembly.GetType(name);
        }

        protected override bool FileExists(ControllerContext controllerContext, string virtualPath) {
            return CompiledType(virtualPath) != null || base.FileExists(controllerContext, virtualPath);
        }

        protected override IView CreateView(ControllerContext controllerContext, string viewPath, string masterPath) {
            Type type = CompiledType(viewPath);
            if (type == null) {
                return base.CreateView(controllerContext, viewPath, masterPath);
            }
            return new CompiledRazorView(controllerContext, viewPath, masterPath, FileExtensions, type);
        }

        private class CompiledRazorView : RazorView {
            private readonly Type type;

            public CompiledRazorView(ControllerContext controllerContext, string viewPath, string layoutPath,
                    IEnumerable<string> viewStartFileExtensions, Type type)
                : base(controllerContext, viewPath, layoutPath, true, viewStartFileExtensions) {
                this.type = type;
            }

            public override void Render(ViewContext viewContext, TextWriter writer) {
                RenderView(viewContext, writer, Activator.CreateInstance(type));
            }
        }
    }
}
