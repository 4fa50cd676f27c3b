/* Stand-in for the two Windows shell calls the window makes (shell32 SHGetFileInfo and user32
 * DestroyIcon), which do not exist under Mono on Linux. The icon handle is a blank 16x16 bitmap of
 * libgdiplus, which is what Mono's Icon.FromHandle takes for an icon on Linux. */
#include <dlfcn.h>
#include <stddef.h>

typedef int (*create_bitmap_fn)(int, int, int, int, void *, void **);
typedef int (*dispose_image_fn)(void *);

static void *gdiplus(const char *p_name)
{
    void *objLibrary = dlopen("libgdiplus.so.0", RTLD_LAZY);
    if (objLibrary == NULL)
        objLibrary = dlopen("libgdiplus.so", RTLD_LAZY);
    return objLibrary == NULL ? NULL : dlsym(objLibrary, p_name);
}

/* SHFILEINFO begins with the icon handle; the rest is left as it is. */
size_t SHGetFileInfo(const void *p_path, unsigned int p_attributes, void **p_info, unsigned int p_size, unsigned int p_flags)
{
    create_bitmap_fn fnCreate = (create_bitmap_fn)gdiplus("GdipCreateBitmapFromScan0");
    void *objBitmap = NULL;
    /* 0x26200A is PixelFormat32bppARGB; a new bitmap is transparent. */
    if (p_info == NULL || fnCreate == NULL || fnCreate(16, 16, 0, 0x26200A, NULL, &objBitmap) != 0)
        return 0;
    p_info[0] = objBitmap;
    return 1;
}

int DestroyIcon(void *p_icon)
{
    dispose_image_fn fnDispose = (dispose_image_fn)gdiplus("GdipDisposeImage");
    return fnDispose != NULL && p_icon != NULL && fnDispose(p_icon) == 0;
}
