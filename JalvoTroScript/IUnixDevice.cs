/*
 * Synchronous raw byte access to a named device: read a given length, or write a whole buffer.
 */
namespace JalvoTro.Script;

public interface IUnixDevice
{
    byte[] ReadDev(string name, int length);
    void WriteDev(string name, byte[] data);
}
