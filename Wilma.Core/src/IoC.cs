using Autofac;

namespace Wilma.Core;

/// <summary>
/// The app's container: the start builds it once (WilmaCoreModule plus the platform services), and
/// screens resolve their view models from it.
/// </summary>
public static class IoC
{
    public static IContainer Container { get; set; }

    public static T Resolve<T>() => Container.Resolve<T>();
}
