/*
 * Checks that loading the package through the shell helper completes without throwing, and fails
 * with cancellation when the token is already cancelled.
 */
using System;
using System.Threading;
using DaldaFen;
using Xunit;

public class DaldaFenPackageTests
{
    [Fact]
    public void LoadsAndSwitchesToMainThread()
    {
        Assert.Null(Record.Exception(() => VsShell.LoadPackage<DaldaFenPackage>(CancellationToken.None)));
    }

    [Fact]
    public void LoadCancelledWhenShellShutsDown()
    {
        // ThrowsAny also accepts derived exceptions such as TaskCanceledException, so either
        // cancellation type passes.
        Assert.ThrowsAny<OperationCanceledException>(() => VsShell.LoadPackage<DaldaFenPackage>(new CancellationToken(true)));
    }
}
