/*
 * Tests how databases register with a RakshaRoot and how items sharing that root look them up by
 * type, covering replacement, refusal and the missing case.
 */
using System;
using raksha;
using Xunit;

namespace Tests.Raksha {
	public class RakshaRootTests {
		[Fact]
		public void RegisteredDatabaseIsFoundByItsType() {
			var root = new RakshaRoot();
			var table = new TestTable();
			table.RegisterToRoot(root);
			var record = new TestPart();
			record.SetRoot(root);

			Assert.Same(table, record.GetDb<TestTable>());
			Assert.Same(root, table.Root);
		}

		[Fact]
		public void SecondDatabaseOfTheSameTypeReplacesTheFirstByDefault() {
			var root = new RakshaRoot();
			new TestTable().RegisterToRoot(root);
			var second = new TestTable();

			second.RegisterToRoot(root);

			Assert.Same(second, root.GetDb<TestTable>());
		}

		[Fact]
		public void SecondDatabaseIsRefusedWhenReplacingIsOff() {
			var root = new RakshaRoot();
			var first = new TestTable();
			first.RegisterToRoot(root);
			var second = new TestTable();
			// Each table already holds a root of its own before it registers.
			var secondOwnRoot = second.Root;

			// With replacing off, a second table of the same type throws; the first stays
			// registered and the second keeps its own root.
			Assert.Throws<Exception>(() => second.RegisterToRoot(root, false));

			Assert.Same(first, root.GetDb<TestTable>());
			Assert.Same(secondOwnRoot, second.Root);
		}

		[Fact]
		public void MissingDatabaseThrowsNoTableException() {
			var record = new TestPart(); 
			record.SetRoot(new RakshaRoot());

			Assert.Throws<NoTableException>(() => record.GetDb<TestTable>());
		}
	}
}
