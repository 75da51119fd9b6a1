/*
 * Shared enumerations for document actions, markup tag kinds, correction tag kinds and file modes.
 */
namespace oduklient
{
    internal enum DocumentAction { H, G, P, D, S }  // S = Select
    public enum IdTag { chg, ins, del, c, wo, order, h1, h2, h3, br };
    public enum CorrTag { chg, ins, del, c, wo, order, noCorrTag };
    public enum FileMode { online, offline }
}
