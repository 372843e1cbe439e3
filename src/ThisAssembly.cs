/// <summary>
/// Holds compile-time constants that record the source-control state the build came from (branch,
/// commit, tag and version parts) and contains no logic.
/// </summary>
class ThisAssembly
{
    public class Git
    {
        public const bool IsDirty = false;
        public const string IsDirtyString = "false";
        public const string Branch = "remotes/boltsource/release/rel2a";
        public const string Commit = "ffe01984";
        public const string Sha = "ffe019841cca0dd1d38bde3db653b461e7c2264b";
        public const string Commits = "68";
        /// <summary>
        /// Tag joins BaseTag, the Commits count and "g" plus Commit: v3.3.0, 68 and gffe01984 give
        /// this value.
        /// </summary>
        public const string Tag = "v3.3.0-68-gffe01984";
        public const string BaseTag = "v3.3.0";

        public class BaseVersion
        {
            public const string Major = "3";
            public const string Minor = "3";
            public const string Patch = "0";
        }

        public class SemVer
        {
            public const string Major = "3";
            public const string Minor = "3";
            /// <summary>
            /// Patch takes the Commits count (68) in place of the base Patch of 0.
            /// </summary>
            public const string Patch = "68";
            public const string Label = "";
            public const string DashLabel = "";
            public const string Source = "Tag";
        }
    }
}
