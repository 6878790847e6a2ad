using System.Data;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace StockSellStorageClient.Tests
{
	public class CrystalReportTests
	{
		[Fact]
		public void Placeholder()
		{
			Assert.NotNull(new DataSet());
		}
	}
}
