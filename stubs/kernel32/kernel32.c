/* Stand-in for kernel32's CreateFile: maps \\.\PHYSICALDRIVE<n> to the disk image PHYSICALDRIVE<n>
 * in the folder named by DISK_IMAGES and opens it for reading and writing through Mono's own
 * System.IO.MonoIO.Open, since Mono's FileStream accepts only handles that Mono made.
 * A missing image gives the invalid handle, -1, as CreateFile does. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <mono/jit/jit.h>
#include <mono/metadata/debug-helpers.h>

void *CreateFile(const char *name, unsigned access, unsigned share, void *security,
                 unsigned disposition, unsigned flags, void *template_file)
{
    const char *drive = strrchr(name, '\\');
    const char *folder = getenv("DISK_IMAGES");
    char path[4096];
    snprintf(path, sizeof path, "%s/%s", folder ? folder : ".", drive ? drive + 1 : name);

    MonoClass *monoio = mono_class_from_name(mono_get_corlib(), "System.IO", "MonoIO");
    MonoMethodDesc *desc = mono_method_desc_new(":Open(string,FileMode,FileAccess,FileShare,FileOptions,MonoIOError&)", 0);
    MonoMethod *open = mono_method_desc_search_in_class(desc, monoio);
    mono_method_desc_free(desc);

    int mode = 3 /* Open */, file_access = 3 /* ReadWrite */, file_share = 3 /* ReadWrite */, options = 0, error = 0;
    void *args[] = { mono_string_new(mono_domain_get(), path), &mode, &file_access, &file_share, &options, &error };
    MonoObject *handle = mono_runtime_invoke(open, NULL, args, NULL);
    return *(void **)mono_object_unbox(handle);
}
