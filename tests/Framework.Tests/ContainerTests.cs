using System;
using Stingray.UI.Core.API.Service;
using Xunit;

namespace Framework.Tests
{
	public class ContainerTests
	{
		public interface IClock { }
		public class Clock : IClock { }
		public interface IMissing { }

		public class NeedsClock
		{
			public NeedsClock(IClock clock) { Clock = clock; }
			public IClock Clock { get; }
		}

		public class NeedsMissing
		{
			public NeedsMissing(IMissing missing) { }
		}

		private static SimpleContainer Make(bool resolveConcrete = true, bool allowOverriding = false) =>
			new SimpleContainer(new SimpleContainerOptions { ResolveUnregisteredConcreteTypes = resolveConcrete, AllowOverriding = allowOverriding });

		[Fact]
		public void MissingRegistration_IsReportedNotInvented()
		{
			var container = Make();
			Assert.Throws<InvalidOperationException>(() => container.GetService<IMissing>());
			var error = Assert.Throws<InvalidOperationException>(() => container.GetService<NeedsMissing>());
			Assert.Contains(nameof(IMissing), error.Message);
			Assert.Null(((IServiceProvider)container).GetService(typeof(IMissing)));
		}

		[Fact]
		public void UnregisteredConcreteType_IsBuiltFromRegisteredServices_OnlyWhenAllowed()
		{
			var container = Make();
			container.Register<IClock, Clock>(Scope.Singleton);
			var built = container.GetService<NeedsClock>();
			Assert.Same(container.GetService<IClock>(), built.Clock);

			Assert.Throws<InvalidOperationException>(() => Make(resolveConcrete: false).GetService<Clock>());
		}

		[Fact]
		public void SingletonIsShared_TransientIsNew()
		{
			var container = Make();
			container.Register<IClock, Clock>(Scope.Singleton);
			container.Register<NeedsClock>(() => new NeedsClock(null));
			Assert.Same(container.GetService<IClock>(), container.GetService<IClock>());
			Assert.NotSame(container.GetService<NeedsClock>(), container.GetService<NeedsClock>());
		}

		[Fact]
		public void SecondRegistration_ThrowsUnlessOverridingAllowed()
		{
			var strict = Make();
			strict.Register<IClock, Clock>();
			Assert.Throws<InvalidOperationException>(() => strict.Register<IClock>(() => new Clock()));

			var lenient = Make(allowOverriding: true);
			var replacement = new Clock();
			lenient.Register<IClock, Clock>();
			lenient.Register<IClock>(() => replacement, Scope.Singleton);
			Assert.Same(replacement, lenient.GetService<IClock>());
		}

		[Fact]
		public void ServiceLocator_AnswersFromTheLastContainer()
		{
			var container = Make();
			container.Register<IClock, Clock>(Scope.Singleton);
			Assert.Same(container.GetService<IClock>(), ServiceLocator.GetService<IClock>());
			Assert.Same(container, ServiceLocator.GetService<IContainer>());
		}
	}
}
