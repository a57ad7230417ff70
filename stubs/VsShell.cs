// Stand-in for the Visual Studio shell: it owns the main thread and loads a package in the background.
using System;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using DaldaFen;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Threading;

public static class VsShell
{
    public static T LoadPackage<T>(CancellationToken cancellationToken) where T : AsyncPackage, new()
    {
        // The shell owns the main thread's context.
#pragma warning disable VSSDK005
        var context = new JoinableTaskContext();
#pragma warning restore VSSDK005
        typeof(ThreadHelper).GetField("_joinableTaskContextCache", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, context);
        var package = new T();
        var initialize = typeof(AsyncPackage).GetMethod("InitializeAsync", BindingFlags.NonPublic | BindingFlags.Instance);
        context.Factory.Run(async () =>
        {
            await TaskScheduler.Default;
            await (Task)initialize.Invoke(package, new object[] { cancellationToken, null });
        });
        return package;
    }

    public static void Main()
    {
        var package = LoadPackage<DaldaFenPackage>(CancellationToken.None);
        Console.WriteLine($"{package.GetType().FullName} {package.GetType().GUID} initialized");
    }
}
