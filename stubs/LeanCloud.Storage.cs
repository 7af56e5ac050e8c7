// Stand-in for LeanCloud's SDK (LeanCloud.Storage), which no registry serves: only the ranking that
// the wrap reads. In the game a leaderboard query fills a ranking; here the host's code and the tests do.
using System.Collections.ObjectModel;

namespace LeanCloud.Storage
{
	public class LCRanking
	{
		public int Rank { get; set; }
		public LCUser User { get; set; }
		public LCObject Object { get; set; }
		public string Entity { get; set; }
		public string StatisticName { get; set; }
		public double Value { get; set; }
		public ReadOnlyCollection<LCStatistic> IncludedStatistics { get; set; }
	}

	public class LCUser
	{
	}

	public class LCObject
	{
	}

	public class LCStatistic
	{
	}
}
