/*
 * Stand-in for the native device library that DllProcessor calls. It works on the simulated
 * units: one text file of key=value lines per unit (*.unit) in the folder named by the
 * environment variable NPORTCMD_UNITS (default stubs/devices). Every answer comes from those
 * files and every change is written back to them; nothing goes on the network.
 */
#include <dirent.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <arpa/inet.h>

typedef void (*search_cb)(const char *data, int len, int broadcast);
typedef void (*info_cb)(const char *info);
typedef void (*firmware_cb)(const char *mac, int status, int progress, const char *description);
typedef void (*network_cb)(const char *data, int len);

#define MAX_LINES 512
#define LINE_LEN 256

typedef struct {
    char path[1024];
    int count;
    char lines[MAX_LINES][LINE_LEN];
} unit_t;

static const char *units_dir(void)
{
    const char *dir = getenv("NPORTCMD_UNITS");
    return dir && *dir ? dir : "stubs/devices";
}

static const char *safe(const char *s) { return s ? s : ""; }

static int load(const char *path, unit_t *u)
{
    FILE *f = fopen(path, "r");
    if (!f) return 0;
    snprintf(u->path, sizeof u->path, "%s", path);
    u->count = 0;
    while (u->count < MAX_LINES && fgets(u->lines[u->count], LINE_LEN, f)) {
        u->lines[u->count][strcspn(u->lines[u->count], "\r\n")] = 0;
        u->count++;
    }
    fclose(f);
    return 1;
}

static int save(const unit_t *u)
{
    FILE *f = fopen(u->path, "w");
    if (!f) return 0;
    for (int i = 0; i < u->count; i++) fprintf(f, "%s\n", u->lines[i]);
    fclose(f);
    return 1;
}

/* The line holding key, or -1. */
static int find_key(const unit_t *u, const char *key)
{
    size_t n = strlen(key);
    for (int i = 0; i < u->count; i++)
        if (u->lines[i][0] != '#' && strncmp(u->lines[i], key, n) == 0 && u->lines[i][n] == '=')
            return i;
    return -1;
}

static const char *get(const unit_t *u, const char *key)
{
    int i = find_key(u, key);
    return i < 0 ? NULL : u->lines[i] + strlen(key) + 1;
}

static const char *get_or(const unit_t *u, const char *key, const char *fallback)
{
    const char *v = get(u, key);
    return v ? v : fallback;
}

static int put(unit_t *u, const char *key, const char *value)
{
    int i = find_key(u, key);
    if (i < 0) {
        if (u->count >= MAX_LINES) return 0;
        i = u->count++;
    }
    snprintf(u->lines[i], LINE_LEN, "%s=%s", key, safe(value));
    return 1;
}

/* Where a password goes: a unit that takes a new one only when it restarts keeps it aside until then. */
static const char *password_key(const unit_t *u, const char *key)
{
    return strcmp(key, "password") == 0 && strcmp(get_or(u, "password_at_restart", "0"), "1") == 0 ? "pending.password" : key;
}

static int is_unit_file(const char *name)
{
    size_t n = strlen(name);
    return name[0] != '.' && n > 5 && strcmp(name + n - 5, ".unit") == 0;
}

/* Calls visit for every unit, loaded into u, until it returns nonzero; returns that value, or 0. */
static int each_unit(int (*visit)(unit_t *, void *), void *arg, unit_t *u)
{
    DIR *d = opendir(units_dir());
    if (!d) return 0;
    struct dirent *e;
    int r = 0;
    while (!r && (e = readdir(d))) {
        char path[1024];
        if (!is_unit_file(e->d_name)) continue;
        snprintf(path, sizeof path, "%s/%s", units_dir(), e->d_name);
        if (load(path, u)) r = visit(u, arg);
    }
    closedir(d);
    return r;
}

static int match_mac(unit_t *u, void *mac) { return strcasecmp(safe(get(u, "mac")), (const char *)mac) == 0; }
static int match_ip(unit_t *u, void *ip) { return strcmp(safe(get(u, "ip")), (const char *)ip) == 0; }

/* Loads into u the unit that match finds for key (a MAC or an IP); 0 when there is none. */
static int find_by(int (*match)(unit_t *, void *), const char *key, unit_t *u)
{
    return key && each_unit(match, (void *)key, u);
}

static int authorized(const unit_t *u, const char *user, const char *password)
{
    return strcmp(safe(get(u, "account")), safe(user)) == 0 && strcmp(safe(get(u, "password")), safe(password)) == 0;
}

/* Finds the unit by MAC and checks the login; 0 on success, -1 otherwise. */
static int open_unit(const char *mac, const char *user, const char *password, unit_t *u)
{
    return find_by(match_mac, mac, u) && authorized(u, user, password) ? 0 : -1;
}

/* Adds <tag>value</tag>, the value's &, < and > written as XML entities. */
static void append_xml(char *out, size_t size, const char *tag, const char *value)
{
    size_t n = strlen(out);
    n += snprintf(out + n, size - n, "<%s>", tag);
    for (const char *c = safe(value); *c && n + 8 < size; c++)
        n += snprintf(out + n, size - n, "%s", *c == '&' ? "&amp;" : *c == '<' ? "&lt;" : *c == '>' ? "&gt;" : (char[]){ *c, 0 });
    snprintf(out + n, size - n, "</%s>", tag);
}

/* The search reply: details the unit masks are shown as asterisks until it is unlocked. */
static void report(unit_t *u, search_cb cb, int broadcast)
{
    static const char *masked = "**********";
    int mask = strcmp(get_or(u, "masked", "0"), "1") == 0;
    char xml[4096] = "<device>";
    append_xml(xml, sizeof xml, "ip", get(u, "ip"));
    append_xml(xml, sizeof xml, "model", get(u, "model"));
    append_xml(xml, sizeof xml, "mac", get(u, "mac"));
    append_xml(xml, sizeof xml, "host", get(u, "host"));
    append_xml(xml, sizeof xml, "serial", mask ? masked : get(u, "serial"));
    append_xml(xml, sizeof xml, "status", get(u, "status"));
    append_xml(xml, sizeof xml, "svrflag", get(u, "svrflag"));
    append_xml(xml, sizeof xml, "name", mask ? masked : get(u, "name"));
    append_xml(xml, sizeof xml, "location", mask ? masked : get(u, "location"));
    append_xml(xml, sizeof xml, "security_lvl", get(u, "security_lvl"));
    append_xml(xml, sizeof xml, "firm_version", mask ? masked : get(u, "firm_version"));
    strncat(xml, "</device>", sizeof xml - strlen(xml) - 1);
    cb(xml, (int)strlen(xml), broadcast);
}

static search_cb current_cb;

static int report_broadcast(unit_t *u, void *arg) { (void)arg; report(u, current_cb, 1); return 0; }

typedef struct { const char **ips; int count; } ip_list_t;

static int report_listed(unit_t *u, void *arg)
{
    ip_list_t *l = arg;
    for (int i = 0; i < l->count; i++)
        if (l->ips[i] && strcmp(l->ips[i], safe(get(u, "ip"))) == 0) { report(u, current_cb, 0); break; }
    return 0;
}

static unsigned long ip_value(const char *ip)
{
    struct in_addr a;
    return ip && inet_pton(AF_INET, ip, &a) == 1 ? ntohl(a.s_addr) : 0;
}

typedef struct { unsigned long start, end; } ip_range_t;

static int report_in_range(unit_t *u, void *arg)
{
    ip_range_t *r = arg;
    unsigned long v = ip_value(get(u, "ip"));
    if (v && v >= r->start && v <= r->end) report(u, current_cb, 0);
    return 0;
}

int dll_initialize(void) { return 0; }

int dll_cleardevice(void) { return 0; }

int dll_cleardevice_by_mac(const char *mac)
{
    unit_t u;
    return find_by(match_mac, mac, &u) ? 0 : -1;
}

int dll_search_device(search_cb cb, int timeout)
{
    (void)timeout;
    current_cb = cb;
    unit_t u;
    each_unit(report_broadcast, NULL, &u);
    return 0;
}

int dll_unicast_search_by_list(search_cb cb, const char **ips, int count, int retry, int timeout)
{
    (void)retry; (void)timeout;
    ip_list_t l = { ips, count };
    current_cb = cb;
    unit_t u;
    each_unit(report_listed, &l, &u);
    return 0;
}

int dll_unicast_search(search_cb cb, const char *start_ip, const char *end_ip, int retry, int timeout)
{
    (void)retry; (void)timeout;
    ip_range_t r = { ip_value(start_ip), ip_value(end_ip) };
    current_cb = cb;
    unit_t u;
    each_unit(report_in_range, &r, &u);
    return 0;
}

int dll_set_arp_route_table(const char *ip, const char *mac)
{
    unit_t u;
    (void)ip;
    return find_by(match_mac, mac, &u) ? 0 : -1;
}

int dll_delete_arp_table(const char *ip, const char *mac) { return dll_set_arp_route_table(ip, mac); }

int dll_ping_multiple_times(const char *ip, int interval, int count)
{
    unit_t u;
    (void)interval; (void)count;
    return find_by(match_ip, ip, &u);
}

int dll_verify_password_ex(const char *ip, const char *mac, const char *host, const char *user, const char *password)
{
    unit_t u;
    (void)ip; (void)host;
    return open_unit(mac, user, password, &u);
}

int dll_verify_password(const char *ip, const char *mac, const char *host, const char *user, const char *password)
{
    return dll_verify_password_ex(ip, mac, host, user, password);
}

int dll_device_get_info(info_cb cb, const char *ip, const char *mac, const char *host, int timeout,
                        const char *user, const char *password)
{
    unit_t u;
    char info[2048];
    (void)ip; (void)host; (void)timeout;
    if (open_unit(mac, user, password, &u) != 0) return -1;
    snprintf(info, sizeof info, "%s:%s:%s:%s:%s", get_or(&u, "model", ""), get_or(&u, "name", ""),
             get_or(&u, "location", ""), get_or(&u, "serial", ""), get_or(&u, "firm_version", ""));
    cb(info);
    return 0;
}

/* Keys that name the unit itself; configuration files carry everything else. */
static int is_identity(const char *line)
{
    static const char *keys[] = { "ip=", "mac=", "host=", "serial=", "status=", "svrflag=", "security_lvl=",
                                  "firm_version=", "masked=", "restarts=", "account=", "password=",
                                  "netmask=", "gateway=", "dns1=", "dns2=", "autoip=", "password_at_restart=", NULL };
    for (int i = 0; keys[i]; i++)
        if (strncmp(line, keys[i], strlen(keys[i])) == 0) return 1;
    return line[0] == '#' || strncmp(line, "factory.", 8) == 0 || strncmp(line, "pending.", 8) == 0;
}

int dll_config_export(const char *ip, const char *mac, const char *host, const char *user, const char *password,
                      const char *path, int timeout)
{
    unit_t u;
    (void)ip; (void)host; (void)timeout;
    if (open_unit(mac, user, password, &u) != 0 || !path) return -1;
    FILE *f = fopen(path, "w");
    if (!f) return -1;
    for (int i = 0; i < u.count; i++)
        if (!is_identity(u.lines[i]) || strncmp(u.lines[i], "ip=", 3) == 0) fprintf(f, "%s\n", u.lines[i]);
    fclose(f);
    return 0;
}

/* Applies every setting of a configuration file to the unit; the file must be for its model. */
static int apply_config(unit_t *u, const char *path)
{
    static unit_t config;
    if (!path || !load(path, &config)) return -1;
    if (strcmp(safe(get(&config, "model")), safe(get(u, "model"))) != 0) return -1;
    for (int i = 0; i < config.count; i++) {
        char *eq = strchr(config.lines[i], '=');
        if (!eq || is_identity(config.lines[i])) continue;
        *eq = 0;
        put(u, config.lines[i], eq + 1);
    }
    return save(u) ? 0 : -1;
}

int dll_config_import(const char *ip, const char *mac, const char *model, const char *host, const char *user,
                      const char *password, const char *path, int timeout)
{
    unit_t u;
    (void)ip; (void)host; (void)timeout;
    if (open_unit(mac, user, password, &u) != 0) return -1;
    if (strcmp(safe(model), safe(get(&u, "model"))) != 0) return -1;
    return apply_config(&u, path);
}

/* A firmware image is a text file naming its model and version (model=..., firm_version=...). */
int dll_firmware_upgrade(firmware_cb cb, const char *ip, const char *mac, const char *host, const char *user,
                         const char *password, const char *file, int timeout)
{
    static unit_t image;
    unit_t u;
    (void)ip; (void)host; (void)timeout;
    if (!find_by(match_mac, mac, &u)) return -4;
    if (!authorized(&u, user, password)) return -1;
    cb(mac, 0, 0, "Checking the firmware image");
    if (!file || !load(file, &image) || !get(&image, "firm_version") ||
        strcmp(safe(get(&image, "model")), safe(get(&u, "model"))) != 0) {
        cb(mac, -1, 0, "The firmware image does not fit this unit");
        return -1;
    }
    cb(mac, 0, 50, "Writing the firmware");
    put(&u, "firm_version", get(&image, "firm_version"));
    if (!save(&u)) return -1;
    cb(mac, 1, 100, "Firmware upgrade finished");
    return 0;
}

int dll_modify_network(const char *ip, const char *mac, const char *host, const char *user, const char *password,
                       int auto_ip, const char *new_ip, const char *netmask, const char *gateway, const char *dns1,
                       const char *dns2, int timeout)
{
    unit_t u;
    char flag[16];
    (void)ip; (void)host; (void)timeout;
    if (open_unit(mac, user, password, &u) != 0 || !ip_value(new_ip)) return -1;
    snprintf(flag, sizeof flag, "%d", auto_ip);
    put(&u, "ip", new_ip);
    put(&u, "netmask", netmask);
    put(&u, "gateway", gateway);
    put(&u, "dns1", dns1);
    put(&u, "dns2", dns2);
    put(&u, "autoip", flag);
    return save(&u) ? 0 : -1;
}

int dll_get_network_config(network_cb cb, const char *ip, const char *mac, const char *user, const char *password)
{
    unit_t u;
    char text[1024];
    (void)ip;
    if (open_unit(mac, user, password, &u) != 0) return -1;
    snprintf(text, sizeof text, "IP:%s:Netmask:%s:Gateway:%s:DNS1:%s:DNS2:%s:AutoIP:%s", get_or(&u, "ip", ""),
             get_or(&u, "netmask", ""), get_or(&u, "gateway", ""), get_or(&u, "dns1", ""), get_or(&u, "dns2", ""),
             get_or(&u, "autoip", "0"));
    cb(text, (int)strlen(text));
    return 0;
}

/*
 * Mode 0 saves and restarts, mode 2 restarts; either way the unit's restart count goes up and
 * the changes it keeps for its restart (pending.KEY=VALUE) take effect.
 */
int dll_saveAndRestart(const char *ip, const char *mac, const char *user, const char *password, int mode)
{
    unit_t u;
    char count[16];
    (void)ip;
    if ((mode != 0 && mode != 2) || open_unit(mac, user, password, &u) != 0) return -1;
    snprintf(count, sizeof count, "%d", atoi(get_or(&u, "restarts", "0")) + 1);
    put(&u, "restarts", count);
    for (int i = 0; i < u.count; i++) {
        char line[LINE_LEN], *eq;
        if (strncmp(u.lines[i], "pending.", 8) != 0 || !(eq = strchr(u.lines[i], '='))) continue;
        snprintf(line, sizeof line, "%s", u.lines[i] + 8);
        line[eq - u.lines[i] - 8] = 0;
        memmove(u.lines[i], u.lines[i + 1], (size_t)(u.count - i - 1) * LINE_LEN);
        u.count--;
        i--;
        put(&u, line, line + strlen(line) + 1);
    }
    return save(&u) ? 0 : -1;
}

/* Copies this unit's settings to the unit at target_ip, which keeps its own address. */
int dll_copy_config(const char *ip, const char *mac, const char *host, const char *user, const char *password,
                    int flag, const char *target_ip, const char *netmask, const char *gateway, const char *dns1,
                    const char *dns2, const char *source_file, int timeout)
{
    unit_t source, target;
    (void)ip; (void)host; (void)flag; (void)netmask; (void)gateway; (void)dns1; (void)dns2; (void)timeout;
    if (open_unit(mac, user, password, &source) != 0 || !find_by(match_ip, target_ip, &target)) return -1;
    if (dll_config_export(ip, mac, host, user, password, source_file, timeout) != 0) return -1;
    return apply_config(&target, source_file);
}

int dll_get_setting(const char *ip, const char *mac, const char *user, const char *password, const char *key,
                    char *value, int size)
{
    unit_t u;
    (void)ip;
    if (open_unit(mac, user, password, &u) != 0 || !get(&u, key) || size <= 0) return -1;
    snprintf(value, (size_t)size, "%s", get(&u, key));
    return 0;
}

int dll_set_setting(const char *ip, const char *mac, const char *user, const char *password, const char *key,
                    const char *value)
{
    unit_t u;
    (void)ip;
    if (open_unit(mac, user, password, &u) != 0 || !key || strchr(key, '=') || strchr(safe(value), '\n')) return -1;
    return put(&u, password_key(&u, key), value) && save(&u) ? 0 : -1;
}

/* Puts back every setting's factory value (factory.KEY=VALUE); the password as a new one would go. */
int dll_factory_default(const char *ip, const char *mac, const char *user, const char *password)
{
    unit_t u;
    (void)ip;
    if (open_unit(mac, user, password, &u) != 0) return -1;
    int n = u.count;
    for (int i = 0; i < n; i++)
        if (strncmp(u.lines[i], "factory.", 8) == 0) {
            char line[LINE_LEN];
            snprintf(line, sizeof line, "%s", u.lines[i] + 8);
            char *eq = strchr(line, '=');
            if (!eq) continue;
            *eq = 0;
            put(&u, password_key(&u, line), eq + 1);
        }
    return save(&u) ? 0 : -1;
}
