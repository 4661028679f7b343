/* Stand-in for System.Data.SQLite's native SQLite.Interop library, which is not
   served for linux-arm64: the entry points the managed library calls, handed on
   to the system's libsqlite3, plus last_rows_affected() for EF6's inserts. */
#include <sqlite3.h>
#include <string.h>

#define TEXT(name, type, call) \
    const char *name(type p, int i, int *len) \
    { \
        const char *s = (const char *)call(p, i); \
        *len = s ? strlen(s) : 0; \
        return s; \
    }

TEXT(sqlite3_column_name_interop, sqlite3_stmt *, sqlite3_column_name)
TEXT(sqlite3_column_decltype_interop, sqlite3_stmt *, sqlite3_column_decltype)
TEXT(sqlite3_column_text_interop, sqlite3_stmt *, sqlite3_column_text)
TEXT(sqlite3_bind_parameter_name_interop, sqlite3_stmt *, sqlite3_bind_parameter_name)

const char *sqlite3_value_text_interop(sqlite3_value *v, int *len)
{
    *len = sqlite3_value_bytes(v);
    return (const char *)sqlite3_value_text(v);
}

const char *sqlite3_errmsg_interop(sqlite3 *db, int *len)
{
    const char *s = sqlite3_errmsg(db);
    *len = strlen(s);
    return s;
}

static void last_rows_affected(sqlite3_context *c, int n, sqlite3_value **v)
{
    sqlite3_result_int(c, sqlite3_changes(sqlite3_context_db_handle(c)));
}

int sqlite3_open_interop(const char *file, const char *vfs, int flags, int ext, sqlite3 **db)
{
    int rc = sqlite3_open_v2(file, db, flags, vfs);
    if (rc == SQLITE_OK)
        sqlite3_create_function(*db, "last_rows_affected", 0, SQLITE_UTF8, 0, last_rows_affected, 0, 0);
    return rc;
}

int sqlite3_prepare_interop(sqlite3 *db, const char *sql, int n, sqlite3_stmt **stmt, const char **rest, int *nrest)
{
    int rc = sqlite3_prepare_v2(db, sql, n, stmt, rest);
    *nrest = n - (*rest - sql);
    return rc;
}

int sqlite3_close_interop(sqlite3 *db) { return sqlite3_close_v2(db); }
int sqlite3_finalize_interop(sqlite3_stmt *s) { return sqlite3_finalize(s); }
int sqlite3_reset_interop(sqlite3_stmt *s) { return sqlite3_reset(s); }
int sqlite3_changes_interop(sqlite3 *db) { return sqlite3_changes(db); }
const char *interop_libversion(void) { return sqlite3_libversion(); }
const char *interop_sourceid(void) { return sqlite3_sourceid(); }
int interop_compileoption_used(const char *name) { return sqlite3_compileoption_used(name); }
const char *interop_compileoption_get(int n) { return sqlite3_compileoption_get(n); }
