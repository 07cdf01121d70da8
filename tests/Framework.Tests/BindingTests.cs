using System.Collections.Generic;
using Stingray.UI.Utils;
using Xunit;

namespace Framework.Tests
{
	public class BindingTests
	{
		private class Person : NotifyProperty
		{
			private string name;
			private Person friend;
			public string Name { get => name; set => SetProperty(ref name, value); }
			public Person Friend { get => friend; set => SetProperty(ref friend, value); }
			public int Age { get; set; }
			public void RaiseName() => NotifyPropertyChanged(nameof(Name));
		}

		[Fact]
		public void SourceSetRunsActionsOfSetProperties_ThenEachActionRunsOnItsProperty()
		{
			var person = new Person { Name = "a" };
			var seen = new List<string>();
			var binding = new Binding();
			binding.Bind<Person, string>(p => p.Name, (old, value) => seen.Add(old + ">" + value));
			binding.Bind<Person>(p => p.Age, () => seen.Add("age"));
			binding.Bind<Person>(p => p.Friend, () => seen.Add("friend"));
			binding.BindingSource = person;
			Assert.Equal(new[] { ">a", "age" }, seen);

			seen.Clear();
			person.Name = "b";
			person.Name = "b";
			Assert.Equal(new[] { "a>b" }, seen);

			binding.Dispose();
			person.Name = "c";
			Assert.Equal(new[] { "a>b" }, seen);
		}

		[Fact]
		public void ChainBind_FollowsEveryObjectOnThePath()
		{
			var root = new Person { Friend = new Person { Name = "x" } };
			var seen = new List<string>();
			var binding = new Binding(root);
			binding.ChainBind<string>("Friend.Name", (old, value) => seen.Add(value));
			var oldFriend = root.Friend;
			oldFriend.Name = "y";
			root.Friend = new Person { Name = "z" };
			oldFriend.Name = "ignored";
			Assert.Equal(new[] { "x", "y", "z" }, seen);
		}

		[Fact]
		public void ChangeRaisedAgainFromItsOwnAction_DoesNotRunTheActionAgain()
		{
			var person = new Person();
			int runs = 0;
			var binding = new Binding(person);
			binding.Bind(nameof(Person.Name), () => { runs++; person.RaiseName(); });
			person.Name = "a";
			Assert.Equal(1, runs);
		}
	}
}
