/* Stand-in for the Windows API user32.dll (there is no Windows here): the calls the code makes through DllImport.
   LockWindowUpdate stops a window repainting while it is rebuilt; under X11 there is nothing to lock, so it succeeds. */
int LockWindowUpdate(void *hWndLock)
{
    (void)hWndLock;
    return 1;
}
