local r = LeanCloud.Storage.LCRanking.New()
print(r.Rank, r.User, r.Object, r.IncludedStatistics, r.Entity, r.StatisticName, r.Value)
print(tostring(r))
