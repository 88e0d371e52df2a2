using System;

namespace Dorvodor.Companion.iQDevice
{
    public delegate void FileTransferredEventHandler(object sender, FileTransferredEventArgs e);

    /// <summary>
    /// Progress of a file copy to or from the iQ: raised after each block, and once more with
    /// TransferComplete when the copy is done. FileLength is not 0 while TransferComplete is false.
    /// </summary>
    public class FileTransferredEventArgs : EventArgs
    {
        public FileTransferredEventArgs(bool transferComplete, long totalBytesTransferred, long fileLength)
        {
            TransferComplete = transferComplete;
            TotalBytesTransferred = totalBytesTransferred;
            FileLength = fileLength;
        }

        public bool TransferComplete { get; private set; }
        public long TotalBytesTransferred { get; private set; }
        public long FileLength { get; private set; }
    }
}
