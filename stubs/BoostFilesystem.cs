/*
 * Stand-in for the compiled parts of boost::filesystem (v3, Windows build) and boost::system that
 * Module1 calls: status, exists, file_size, create_directory, remove, copy_file, directory
 * iteration (increment, close), the path's code conversion and the system error category.
 * This is a stand-in backed by System.IO, not boost itself.
 *
 * Layouts, as the x86 build has them:
 *  - std::string / std::wstring (28 bytes): +4 the text in place (16 chars, or 8 wchar_t) or a
 *    pointer to it once the capacity reaches that, +20 length, +24 capacity.
 *  - path = one std::wstring; file_status = file_type at +0 (0 status_error, 1 file_not_found,
 *    2 regular_file, 3 directory_file, 10 type_unknown); error_code = value at +0, category
 *    pointer at +4.
 *  - directory_iterator = shared_ptr to dir_itr_imp: directory_entry (path +0, status +28,
 *    symlink status +32), then the search handle at +36.
 * Errors carry Win32 codes in the system category. With a null error_code pointer a failure
 * throws IOException (as boost throws filesystem_error); with one, the code is stored there.
 * Every path goes through ToHostPath (stubs/Windows.cs), so the removable drive's letter reaches
 * its folder and backslashes work on any host.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using boost.filesystem3;
using boost.system;

internal unsafe partial class Module1
{
    private const int ERROR_FILE_NOT_FOUND = 2;
    private const int ERROR_PATH_NOT_FOUND = 3;
    private const int ERROR_ACCESS_DENIED = 5;
    private const int ERROR_GEN_FAILURE = 31;
    private const int ERROR_NOT_SUPPORTED = 50;
    private const int ERROR_FILE_EXISTS = 80;
    private const int ERROR_INVALID_NAME = 123;
    private const int ERROR_DIR_NOT_EMPTY = 145;
    private const int ERROR_ALREADY_EXISTS = 183;

    private const int FileTypeStatusError = 0;
    private const int FileTypeNotFound = 1;
    private const int FileTypeRegular = 2;
    private const int FileTypeDirectory = 3;

    private static IntPtr systemCategory;
    private static IntPtr pathCodecvt;

    /// <summary>
    /// Open directory searches, keyed by the handle stored in dir_itr_imp (+36).
    /// </summary>
    private static readonly Dictionary<int, IEnumerator<string>> directorySearches = new Dictionary<int, IEnumerator<string>>();

    // ---------------------------------------------------------------- std::string / std::wstring

    /// <summary>
    /// The text of a std::string, decoded with the ANSI code page.
    /// </summary>
    internal static string NativeNarrowStringValue(void* text)
    {
        byte* s = (byte*)text;
        int length = *(int*)(s + 20);
        uint capacity = *(uint*)(s + 24);
        byte* data = capacity < 16u ? s + 4 : *(byte**)(s + 4);
        byte[] bytes = new byte[length];
        Marshal.Copy((IntPtr)data, bytes, 0, length);
        return Encoding.Default.GetString(bytes);
    }

    /// <summary>
    /// The text of a std::wstring.
    /// </summary>
    internal static string NativeWideStringValue(void* text)
    {
        byte* s = (byte*)text;
        int length = *(int*)(s + 20);
        uint capacity = *(uint*)(s + 24);
        char* data = capacity < 8u ? (char*)(s + 4) : *(char**)(s + 4);
        return new string(data, 0, length);
    }

    /// <summary>
    /// Replaces the text of a constructed std::wstring. The block grows (to a capacity of the
    /// form 8n - 1) when the text does not fit; the old block is then freed.
    /// </summary>
    internal static void NativeWideStringAssign(void* text, string value)
    {
        byte* s = (byte*)text;
        uint capacity = *(uint*)(s + 24);
        char* data = capacity < 8u ? (char*)(s + 4) : *(char**)(s + 4);
        uint length = (uint)value.Length;
        if (length > capacity)
        {
            uint grown = capacity + capacity / 2u;
            uint newCapacity = (length > grown ? length : grown) | 7u;
            char* block = (char*)@new((newCapacity + 1u) * 2u);
            if (capacity >= 8u)
            {
                delete(data);
            }
            *(char**)(s + 4) = block;
            *(uint*)(s + 24) = newCapacity;
            data = block;
        }
        for (int i = 0; i < value.Length; i++)
        {
            data[i] = value[i];
        }
        data[length] = '\0';
        *(uint*)(s + 20) = length;
    }

    internal static void NativeWideStringAppend(void* text, string value)
    {
        NativeWideStringAssign(text, NativeWideStringValue(text) + value);
    }

    /// <summary>
    /// Frees a std::wstring's block, if it has one, and leaves it empty with the in-place buffer.
    /// </summary>
    internal static void NativeWideStringRelease(void* text)
    {
        byte* s = (byte*)text;
        if (*(uint*)(s + 24) >= 8u)
        {
            delete(*(void**)(s + 4));
        }
        *(uint*)(s + 24) = 7u;
        *(uint*)(s + 20) = 0u;
        *(char*)(s + 4) = '\0';
    }

    // ---------------------------------------------------------------- boost::system

    /// <summary>
    /// boost::system::system_category(): one object for the whole process, told apart by its
    /// address. Error values in it are Win32 error codes.
    /// </summary>
    internal static error_category* GetSystemCategory()
    {
        if (systemCategory == IntPtr.Zero)
        {
            IntPtr block = Marshal.AllocHGlobal(4);
            *(int*)block = 0;
            systemCategory = block;
        }
        return (error_category*)systemCategory;
    }

    /// <summary>
    /// The Win32 error code that matches a System.IO failure.
    /// </summary>
    private static int Win32ErrorOf(Exception failure)
    {
        if (failure is FileNotFoundException)
        {
            return ERROR_FILE_NOT_FOUND;
        }
        if (failure is DirectoryNotFoundException)
        {
            return ERROR_PATH_NOT_FOUND;
        }
        if (failure is UnauthorizedAccessException)
        {
            return ERROR_ACCESS_DENIED;
        }
        if (failure is ArgumentException || failure is NotSupportedException || failure is PathTooLongException)
        {
            return ERROR_INVALID_NAME;
        }
        int result = failure.HResult;
        if ((result & unchecked((int)0xFFFF0000)) == unchecked((int)0x80070000))
        {
            return result & 0xFFFF;
        }
        return ERROR_GEN_FAILURE;
    }

    /// <summary>
    /// Reports a failed operation the boost way: stored in *ec (system category) when ec is
    /// given, thrown as IOException when it is null.
    /// </summary>
    private static void SetFilesystemError(error_code* ec, int errorValue, string operation, string path)
    {
        if (ec == null)
        {
            throw new IOException("boost::filesystem::" + operation + ": Win32 error " + errorValue + ": \"" + path + "\"",
                unchecked((int)0x80070000) | errorValue);
        }
        *(int*)ec = errorValue;
        *(int*)((byte*)ec + 4) = (int)GetSystemCategory();
    }

    /// <summary>
    /// Ends a filesystem call: a nonzero errorValue is reported through SetFilesystemError, else
    /// ec (when given) is cleared. True when the call succeeded.
    /// </summary>
    private static bool ReportFilesystemResult(error_code* ec, int errorValue, string operation, string path)
    {
        if (errorValue != 0)
        {
            SetFilesystemError(ec, errorValue, operation, path);
            return false;
        }
        if (ec != null)
        {
            ClearErrorCode(ec);
        }
        return true;
    }

    /// <summary>
    /// The file_type of a host path: directory, regular file, or not found. errorValue is 0 when
    /// the path exists, else the Win32 code that GetFileAttributes would give.
    /// </summary>
    private static int ProbeFileType(string hostPath, out int errorValue)
    {
        errorValue = 0;
        try
        {
            if (Directory.Exists(hostPath))
            {
                return FileTypeDirectory;
            }
            if (File.Exists(hostPath))
            {
                return FileTypeRegular;
            }
            string parent = hostPath.Length == 0 ? null : Path.GetDirectoryName(Path.GetFullPath(hostPath));
            errorValue = parent != null && Directory.Exists(parent) ? ERROR_FILE_NOT_FOUND : ERROR_PATH_NOT_FOUND;
        }
        catch (Exception failure) when (failure is ArgumentException || failure is NotSupportedException || failure is PathTooLongException)
        {
            errorValue = ERROR_INVALID_NAME;
        }
        return FileTypeNotFound;
    }

    private static string HostPathOf(FilePath* p)
    {
        return ToHostPath(NativeWideStringValue(p));
    }

    // ---------------------------------------------------------------- boost::filesystem3::detail

    /// <summary>
    /// detail::status(p, ec): writes the file_type of p into *result. A missing file gives
    /// file_not_found and puts the error into *ec without throwing; success clears *ec.
    /// </summary>
    internal static void QueryFileStatus(file_status* result, FilePath* p, error_code* ec)
    {
        int errorValue;
        int type = ProbeFileType(HostPathOf(p), out errorValue);
        if (errorValue != 0)
        {
            if (ec != null)
            {
                SetFilesystemError(ec, errorValue, "status", NativeWideStringValue(p));
            }
        }
        else if (ec != null)
        {
            ClearErrorCode(ec);
        }
        *(int*)result = type;
    }

    /// <summary>
    /// exists(p): true for a file or a directory. A missing path gives false (with the not-found
    /// code in *ec when ec is given).
    /// </summary>
    internal static bool QueryPathExists(FilePath* p, error_code* ec)
    {
        int status;
        QueryFileStatus((file_status*)&status, p, ec);
        return status != FileTypeStatusError && status != FileTypeNotFound;
    }

    /// <summary>
    /// detail::file_size(p, ec): the size of a regular file. A missing file, or a directory
    /// (ERROR_NOT_SUPPORTED), is an error and gives ulong.MaxValue, boost's (uintmax_t)-1.
    /// </summary>
    internal static ulong QueryFileSize(FilePath* p, error_code* ec)
    {
        string host = HostPathOf(p);
        int errorValue;
        int type = ProbeFileType(host, out errorValue);
        if (type == FileTypeDirectory)
        {
            errorValue = ERROR_NOT_SUPPORTED;
        }
        if (errorValue != 0)
        {
            SetFilesystemError(ec, errorValue, "file_size", NativeWideStringValue(p));
            return ulong.MaxValue;
        }
        long length;
        try
        {
            length = new FileInfo(host).Length;
        }
        catch (Exception failure) when (failure is IOException || failure is UnauthorizedAccessException)
        {
            SetFilesystemError(ec, Win32ErrorOf(failure), "file_size", NativeWideStringValue(p));
            return ulong.MaxValue;
        }
        if (ec != null)
        {
            ClearErrorCode(ec);
        }
        return (ulong)length;
    }

    /// <summary>
    /// detail::create_directory(p, ec): creates the directory p, whose parent must exist. True
    /// when it was created; false, with no error, when p already is a directory. A missing parent
    /// (ERROR_PATH_NOT_FOUND) or a file in the way (ERROR_ALREADY_EXISTS) is an error.
    /// PathIsRoot wraps this call; its twin in the v2 code (omh, Module1.ArchiveTagsAndPathParsing.cs)
    /// takes dir_ph, the parameter of boost's create_directory.
    /// </summary>
    internal static bool QueryPathIsRoot(FilePath* p, error_code* ec)
    {
        string host = HostPathOf(p);
        int errorValue;
        int type = ProbeFileType(host, out errorValue);
        if (type == FileTypeDirectory)
        {
            if (ec != null)
            {
                ClearErrorCode(ec);
            }
            return false;
        }
        if (type == FileTypeRegular)
        {
            errorValue = ERROR_ALREADY_EXISTS;
        }
        else if (errorValue == ERROR_FILE_NOT_FOUND)
        {
            // The parent exists, so the directory can be made.
            try
            {
                Directory.CreateDirectory(host);
                errorValue = 0;
            }
            catch (Exception failure) when (failure is IOException || failure is UnauthorizedAccessException)
            {
                errorValue = Win32ErrorOf(failure);
            }
        }
        return ReportFilesystemResult(ec, errorValue, "create_directory", NativeWideStringValue(p));
    }

    /// <summary>
    /// detail::remove(p, ec): deletes the file or the empty directory p. True when something was
    /// removed; false, with no error, when p did not exist. A directory that still holds entries
    /// (ERROR_DIR_NOT_EMPTY) is an error. PathIsRelative wraps this call; its twin in the v2 code
    /// (omj, Module1.ArchiveTagsAndPathParsing.cs) stands next to create_directory where boost
    /// declares remove.
    /// </summary>
    internal static bool QueryPathIsRelative(FilePath* p, error_code* ec)
    {
        string host = HostPathOf(p);
        int errorValue;
        int type = ProbeFileType(host, out errorValue);
        if (type == FileTypeNotFound)
        {
            if (ec != null)
            {
                ClearErrorCode(ec);
            }
            return false;
        }
        errorValue = 0;
        try
        {
            if (type == FileTypeDirectory)
            {
                using (IEnumerator<string> entries = Directory.EnumerateFileSystemEntries(host).GetEnumerator())
                {
                    if (entries.MoveNext())
                    {
                        errorValue = ERROR_DIR_NOT_EMPTY;
                    }
                }
                if (errorValue == 0)
                {
                    Directory.Delete(host, false);
                }
            }
            else
            {
                File.Delete(host);
            }
        }
        catch (Exception failure) when (failure is IOException || failure is UnauthorizedAccessException)
        {
            errorValue = Win32ErrorOf(failure);
        }
        return ReportFilesystemResult(ec, errorValue, "remove", NativeWideStringValue(p));
    }

    /// <summary>
    /// detail::copy_file(from, to, option, ec): copies the file's bytes. With fail_if_exists an
    /// existing target is left alone and reported as ERROR_FILE_EXISTS; with overwrite_if_exists
    /// it is replaced. A missing source is ERROR_FILE_NOT_FOUND.
    /// </summary>
    internal static void CopyFileImpl(FilePath* from, FilePath* to, copy_option.enum_type option, error_code* ec)
    {
        string source = HostPathOf(from);
        string target = HostPathOf(to);
        bool overwrite = option == copy_option.enum_type.overwrite_if_exists;
        int errorValue = 0;
        int sourceError;
        if (ProbeFileType(source, out sourceError) != FileTypeRegular)
        {
            errorValue = sourceError != 0 ? sourceError : ERROR_ACCESS_DENIED;
        }
        else if (!overwrite && (File.Exists(target) || Directory.Exists(target)))
        {
            errorValue = ERROR_FILE_EXISTS;
        }
        else
        {
            try
            {
                File.Copy(source, target, overwrite);
            }
            catch (Exception failure) when (failure is IOException || failure is UnauthorizedAccessException
                || failure is ArgumentException || failure is NotSupportedException)
            {
                errorValue = !overwrite && File.Exists(target) && !(failure is FileNotFoundException)
                    ? ERROR_FILE_EXISTS
                    : Win32ErrorOf(failure);
            }
        }
        ReportFilesystemResult(ec, errorValue, "copy_file", NativeWideStringValue(from) + "\", \"" + NativeWideStringValue(to));
    }

    // ---------------------------------------------------------------- directory iteration

    /// <summary>
    /// Stores the entry that a search moved to in the iterator's directory_entry: the entry path
    /// keeps its directory and gets the new file name (replace_filename), and both statuses get
    /// the entry's type.
    /// </summary>
    private static void SetDirectoryEntry(dir_itr_imp* imp, string directory, string hostEntry)
    {
        string name = Path.GetFileName(hostEntry);
        string separator = directory.Length == 0 || directory.EndsWith("\\") || directory.EndsWith("/") || directory.EndsWith(":")
            ? string.Empty
            : "\\";
        NativeWideStringAssign(imp, directory + separator + name);
        int errorValue;
        int type = ProbeFileType(hostEntry, out errorValue);
        *(int*)((byte*)imp + 28) = type;
        *(int*)((byte*)imp + 32) = type;
    }

    /// <summary>
    /// The directory part of an entry path (the text before its last separator).
    /// </summary>
    private static string DirectoryOfEntry(string entryPath)
    {
        int last = entryPath.LastIndexOfAny(new[] { '\\', '/' });
        if (last < 0)
        {
            return entryPath.Length >= 2 && entryPath[1] == ':' ? entryPath.Substring(0, 2) : string.Empty;
        }
        return entryPath.Substring(0, last);
    }

    /// <summary>
    /// Closes the search whose handle is stored in imp (+36) and clears the handle.
    /// </summary>
    private static void CloseDirectorySearch(dir_itr_imp* imp)
    {
        int handle = *(int*)((byte*)imp + 36);
        if (handle == 0)
        {
            return;
        }
        IEnumerator<string> entries;
        lock (directorySearches)
        {
            if (directorySearches.TryGetValue(handle, out entries))
            {
                directorySearches.Remove(handle);
            }
        }
        if (entries != null)
        {
            entries.Dispose();
        }
        *(int*)((byte*)imp + 36) = 0;
    }

    /// <summary>
    /// detail::directory_iterator_increment(it, ec): moves to the next entry. At the end, or on
    /// an error, the search is closed and the iterator becomes the end iterator (its shared
    /// implementation pointer is released and nulled); an error also goes to *ec or is thrown.
    /// </summary>
    internal static void AdvanceDirectoryIterator(directory_iterator* it, error_code* ec)
    {
        dir_itr_imp* imp = *(dir_itr_imp**)it;
        int handle = *(int*)((byte*)imp + 36);
        IEnumerator<string> entries = null;
        lock (directorySearches)
        {
            if (handle != 0)
            {
                directorySearches.TryGetValue(handle, out entries);
            }
        }
        int errorValue = 0;
        bool more = false;
        if (entries != null)
        {
            try
            {
                more = entries.MoveNext();
            }
            catch (Exception failure) when (failure is IOException || failure is UnauthorizedAccessException)
            {
                errorValue = Win32ErrorOf(failure);
            }
        }
        if (more)
        {
            SetDirectoryEntry(imp, DirectoryOfEntry(NativeWideStringValue(imp)), entries.Current);
            if (ec != null)
            {
                ClearErrorCode(ec);
            }
            return;
        }
        string entryPath = NativeWideStringValue(imp);
        CloseDirectorySearch(imp);
        // it.m_imp.reset(): drop this iterator's hold on the implementation.
        ReleaseDirItr((DirectoryIteratorImpl*)it);
        InitDirItr((DirectoryIteratorImpl*)it);
        ReportFilesystemResult(ec, errorValue, "directory_iterator::operator++", entryPath);
    }

    /// <summary>
    /// ~dir_itr_imp(): closes the search (directory_iterator_close) and frees the entry path.
    /// The memory of imp itself is left to the caller.
    /// </summary>
    internal static void DestructDirItrImp(dir_itr_imp* imp)
    {
        CloseDirectorySearch(imp);
        NativeWideStringRelease(imp);
    }

    // ---------------------------------------------------------------- path conversion

    /// <summary>
    /// path::codecvt(): the facet that converts narrow path text. The object only identifies the
    /// conversion; the text is converted with the ANSI code page, as the Windows facet does.
    /// </summary>
    internal static std.PathConverter* GetPathCodecvt()
    {
        if (pathCodecvt == IntPtr.Zero)
        {
            IntPtr block = Marshal.AllocHGlobal(4);
            *(int*)block = 0;
            pathCodecvt = block;
        }
        return (std.PathConverter*)pathCodecvt;
    }

    /// <summary>
    /// path_traits::dispatch(std::string, std::wstring, cvt): converts the narrow string source
    /// and appends it to the wide string to. An empty source changes nothing.
    /// </summary>
    internal static void ConvertPathSource(std.ErrorMessageBuffer* source, std.PathBase* to, std.PathConverter* cvt)
    {
        string text = NativeNarrowStringValue(source);
        if (text.Length != 0)
        {
            NativeWideStringAppend(to, text);
        }
    }

    /// <summary>
    /// path_traits::convert(from, from_end, std::wstring, cvt): converts the narrow text from
    /// from up to from_end (a null from_end means up to the terminating zero) and appends it to
    /// the wide string to.
    /// </summary>
    internal static void ConvertCStringRange(sbyte* from, sbyte* fromEnd, NativeOperatorShims.PathBase* to, NativeOperatorShims.CodeConverter* cvt)
    {
        int length = fromEnd == null ? (int)strlen(from) : (int)(fromEnd - from);
        byte[] bytes = new byte[length];
        Marshal.Copy((IntPtr)from, bytes, 0, length);
        NativeWideStringAppend(to, Encoding.Default.GetString(bytes));
    }

    /// <summary>
    /// path /= source for a zero-terminated character array: the same steps as
    /// ResolvePathWithConverter, with the text converted by ConvertCStringRange.
    /// </summary>
    internal static FilePath* ResolvePathFromSourceWithConverter(FilePath* path, g.PathSource* source, std.PathConverter* converter)
    {
        if (IsEmptySource(source))
        {
            return path;
        }
        uint separatorPosition = AppendSeparatorIfNeeded(path);
        ConvertCStringRange((sbyte*)source, null, (NativeOperatorShims.PathBase*)path, (NativeOperatorShims.CodeConverter*)converter);
        if (separatorPosition != 0u)
        {
            EraseRedundantSeparator(path, separatorPosition);
        }
        return path;
    }

    /// <summary>
    /// path::m_append_separator_if_needed: appends a separator unless the path is empty or already
    /// ends in one (or in a drive colon); returns the position of the added separator, else 0.
    /// </summary>
    internal static uint AppendSeparatorIfNeeded(FilePath* path)
    {
        string text = NativeWideStringValue(path);
        if (text.Length == 0 || text.EndsWith("/") || text.EndsWith("\\") || text.EndsWith(":"))
        {
            return 0u;
        }
        NativeWideStringAppend(path, "\\");
        return (uint)text.Length;
    }

    /// <summary>
    /// path::m_erase_redundant_separator: drops the separator added at position when the text
    /// appended after it begins with a separator of its own.
    /// </summary>
    internal static void EraseRedundantSeparator(FilePath* path, uint position)
    {
        string text = NativeWideStringValue(path);
        if (position + 1 < text.Length && (text[(int)position + 1] == '/' || text[(int)position + 1] == '\\'))
        {
            NativeWideStringAssign(path, text.Remove((int)position, 1));
        }
    }
}
