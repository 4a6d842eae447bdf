/*
 * Storage contract: a file extension plus reading and writing one object per path.
 */
namespace SAPSMenuItemsLib
{
    public interface IFileSerializer<T>
    {
        string FileExtension { get; }

        T Deserialize(string path);

        void Serialize(string path, T data);
    }
}
