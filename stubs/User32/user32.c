/*
 * Stand-in for the three User32.dll calls of Program.Main (Windows' window manager is not
 * here). Mono loads this library for "User32.dll". No window is minimised or raised: IsIconic
 * answers "not minimised", and ShowWindow and SetForegroundWindow do nothing.
 */
int IsIconic(int hwnd)
{
    return 0;
}

int ShowWindow(int hwnd, int nCmdShow)
{
    return 0;
}

int SetForegroundWindow(int hwnd)
{
    return 1;
}
