using Xunit;

// 画面とCommonDefineの静的な状態を共有するので、テストは順に実行する
[assembly: CollectionBehavior(DisableTestParallelization = true)]
