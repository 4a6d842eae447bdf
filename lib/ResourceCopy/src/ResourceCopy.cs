using System.Collections.Generic;
using System.IO;

namespace UnifiedTools_CS
{
    /// <summary>One planned copy of a default resource file into the user's folders, and what was found at the target.</summary>
    public class CopyOperation
    {
        public enum OperationResult
        {
            /// <summary>The target does not exist: the file is copied.</summary>
            Copy,
            /// <summary>The same file is already at the target.</summary>
            TargetAlreadyExists,
            /// <summary>The target holds a newer file than the source.</summary>
            NewerFileExistsInTargetLocation
        }

        public CopyOperation(string source, string target, OperationResult operation)
        {
            Source = source;
            Target = target;
            Operation = operation;
        }

        public string Source { get; private set; }
        public string Target { get; private set; }
        public OperationResult Operation { get; private set; }
    }

    /// <summary>Copies the default resources of the installed products into the user's folders.</summary>
    public static class ResourceCopy
    {
        /// <summary>Registry sub keys (under the vendor's software key) of the products whose folders are looked up.</summary>
        public const string ResourceIAKey = "Instructor Application";
        public const string ResourceSimDesignerKey = "SimDesigner";

        /// <summary>Carries out the planned copies, overwriting what is at the targets.</summary>
        public static void ExecuteCopyOperations(List<CopyOperation> operations)
        {
            foreach (CopyOperation op in operations)
            {
                string folder = Path.GetDirectoryName(op.Target);
                if (!string.IsNullOrEmpty(folder))
                {
                    Directory.CreateDirectory(folder);
                }
                File.Copy(op.Source, op.Target, true);
            }
        }
    }
}
