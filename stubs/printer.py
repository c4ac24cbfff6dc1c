#!/usr/bin/env python3
# Zastępcza drukarka (stand-in) fiskalna (HD E, Bono E, Delio, Deon) programowana przez Animation
# Manager: drukarki jako urządzenia nie da się tu mieć. Jedna drukarka na pseudoterminalu
# (/dev/ttyS<N> -> /dev/pts/M) i TCP 127.0.0.1; mówi protokołem z konfiguracji 5
# (0/1 LORRERIO, 2 XML), prowadzi prawdziwy stan i odpowiada dokładnie tak, jak oczekują
# czytniki programu. Tylko biblioteka standardowa.
import argparse, atexit, base64, errno, json, os, re, signal, socket, socketserver, sys
import termios, threading, time, tty, zlib
from datetime import datetime

ERRORS = {2: 'Nieprawidłowy bajt kontrolny', 3: 'Nieprawidłowa ilość parametrów',
          4: 'Nieprawidłowy parametr', 7: 'Nieprawidłowa data', 10: 'Przekroczony zakres danych',
          38: 'Nieprawidłowy nazwa', 1005: 'Nieprawidłowe dane', 1022: 'Nierozpoznany rozkaz',
          1031: 'Rozkaz wysłany w niewłaściwym trybie', 1032: 'Nieprawidłowy wskaźnik ramki',
          1075: 'Nieprawidłowa grafika'}
# model: tekst LORRERIO #v, tekst wersji XML, funkcje, najwyższy numer grafiki, maks. szerokość/wysokość grafiki
MODELS = {'hde1': ('HD E/1.05', 'HD E 1.05', {'anim'}, 50, 576, 256),
          'hde2': ('HD E/2.01', 'HD E 2.01', {'anim', 'playlist'}, 255, 576, 256),
          'hde3': ('HD E/3.00', 'HD E 3.00', {'anim', 'playlist'}, 255, 576, 256),
          'online': ('ONLINE/1.00', 'ONLINE 1.00', {'anim', 'playlist'}, 255, 576, 256),
          'bonoe': ('Bono E/1.00', 'Bono E 1.00', {'bono'}, 10, 384, 256),
          'delio': ('Delio E/1.00', 'Delio 1.00', set(), 10, 396, 256),
          'deon': ('Deon E/4.00', 'Deon E 4.00', set(), 255, 384, 200)}
ESC = b'\x1b'
EMPTY_FIELDS = [10, 1, 1, 10, 1, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 4, 4, 0, 0]
PL_KEYS = ['days', 'repeat', 'default', 'vertical', 'horizontal', 'clockvisible', 'display']
DATE_KEYS = ['year', 'month', 'day', 'hour', 'minute', 'second']
MOTION = ['process', 'clip', 'show', 'hide', 'pause', 'replay', 'start_x', 'start_y', 'end_x',
          'end_y', 'steps', 'graphic', 'options']
SCHEDULE = (['list', 'clip'] + ['from_' + k for k in DATE_KEYS] + ['to_' + k for k in DATE_KEYS]
            + ['weekdays', 'replays', 'reserved'])
CLIP = (['after_receipt'] + ['from_' + k for k in DATE_KEYS] + ['to_' + k for k in DATE_KEYS]
        + ['clip_active', 'refresh', 'options'])


def log(*parts):
    print(' '.join(str(p) for p in parts), flush=True)


def xor_cc(data):
    cs = 0xFF
    for b in data:
        cs ^= b
    return b'%02X' % cs


def num(s):
    return int(s) if re.fullmatch(r'-?\d+', s) else s


def ints(fields, n, code=3):
    if len(fields) != n or not all(re.fullmatch(r'-?\d+', f) for f in fields):
        raise Refused(code, 'pola: ' + '/'.join(fields)[:60])
    return [int(f) for f in fields]


class Refused(Exception):
    def __init__(self, code, what=''):
        super().__init__(code)
        self.code, self.what = code, what


class Printer:
    def __init__(self, model, protocol, state_file):
        self.lock = threading.RLock()
        self.model, self.state_file, self.link = model, state_file, ''
        self.ver_l, self.ver_x, self.feat, self.max_slot, self.gw, self.gh = MODELS[model]
        self.config = {i: '0' for i in range(120)}
        # 5 protokół; 13/16 kody prędkości PC i PC2 (7 = 115200); 39..44 funkcja COM1..6 wg
        # czytnika LORRERIO ^c, 42..47 wg czytnika XML (1 = PC, 2 = PC2);
        # 45/47 numery portów PC i PC2; 96 playlista włączona; 103 sekundy aktywnej animacji
        self.config.update({5: '2' if protocol == 'xml' else '1', 13: '7', 16: '7', 39: '1',
                            42: '1', 45: '1', 47: '2', 103: '10'})
        self.error = 0
        self.animations, self.upload, self.active, self.shown = {}, None, None, False
        self.graphics, self.gup = {}, {}
        self.playlists = [None] * 20
        self.bono_graphics, self.bup, self.bono_motion, self.bono_schedules = {}, {}, {}, {}
        self.bono_clip, self.printouts, self.printing = None, [], False
        self.save()

    def xml_mode(self):
        return self.config[5] == '2'

    def need(self, feature):
        if feature not in self.feat:
            raise Refused(1022, 'model %s tego nie obsługuje' % self.model)

    # ---- jedna porcja wejścia z łącza: ('enq', None) | ('lorrerio', body) | ('xml', content)
    def handle(self, link, kind, data):
        with self.lock:
            self.link = link
            if kind == 'enq':
                if self.xml_mode():
                    log(link + ':', 'ENQ zignorowany (drukarka w trybie XML)')
                    return None
                st = 0x60 | (0x02 if self.error else 0x04)
                log(link + ':', 'ENQ: status 0x%02X' % st)
                return bytes([st])
            if (kind == 'xml') != self.xml_mode():
                log(link + ':', 'zignorowano pakiet %s (drukarka mówi %s)' % (
                    kind.upper(), 'XML' if self.xml_mode() else 'LORRERIO'))
                return None
            try:
                reply, msg, query = (self.lorrerio if kind == 'lorrerio' else self.xml)(data)
                if not query:
                    self.error = 0
                log(link + ':', msg)
            except Refused as e:
                self.error, reply = e.code, None
                log(link + ':', 'błąd %d: %s%s' % (e.code, ERRORS[e.code], ' (%s)' % e.what if e.what else ''))
            except Exception as e:  # błąd samej zaślepki nie może zatrzymać łącza
                reply = None
                log(link + ':', 'BŁĄD ZAŚLEPKI: %r' % e)
            self.save()
            return reply

    # ---- LORRERIO
    def lorrerio(self, body):
        if body != b'#v':  # info() wysyła ESC P #v ESC \ bez sumy kontrolnej
            if len(body) < 2 or body[-2:].upper() != xor_cc(body[:-2]):
                raise Refused(2, 'ramka %r' % body[:40])
            body = body[:-2]
        t = body.decode('cp1250', 'replace')
        for rx, fn in self.LCMDS:
            m = re.fullmatch(rx, t, re.S)
            if m:
                return fn(self, *m.groups())
        raise Refused(1022, repr(t[:40]))

    def l_version(self, _):
        return ESC + b'P1#v' + self.ver_l.encode('cp1250') + ESC + b'\\', 'wersja: ' + self.ver_l, False

    def l_lasterror(self):
        return ESC + b'P1#E%d' % self.error + ESC + b'\\', 'numer błędu: %d' % self.error, True

    def l_config_get(self):
        pairs = ''.join('%d\r%s\r' % kv for kv in sorted(self.config.items()))
        return ESC + b'P1^c' + pairs.encode('cp1250') + ESC + b'\\', 'konfiguracja odczytana', False

    def l_config_set(self, rest):
        f = rest.split('\r')
        if len(f) < 3 or len(f) % 2 == 0 or f[-1] != '':
            raise Refused(3, repr(rest[:40]))
        return None, self.set_config(list(zip(f[0:-1:2], f[1:-1:2]))), False

    def set_config(self, pairs):
        for k, v in pairs:
            if not k.isdigit() or int(k) not in self.config or len(v) > 16:
                raise Refused(4, 'konfiguracja %s=%s' % (k, v))
            if k == '5' and v not in ('0', '1', '2'):
                raise Refused(4, 'protokół %s' % v)
        for k, v in pairs:
            self.config[int(k)] = v
        msg = 'konfiguracja: ' + ', '.join('%s=%s' % kv for kv in pairs)
        if any(k == '5' for k, _ in pairs):
            msg += ' (protokół %s)' % ('XML' if self.xml_mode() else 'LORRERIO')
        return msg

    def l_port(self):
        port = 'PC2' if self.link.startswith('tcp') else 'PC1'
        return ESC + b'P1?l' + port.encode() + ESC + b'\\', 'port komputera: ' + port, False

    def l_anim_chunk(self, b, size, ln, name, data):
        if int(ln) != len(data):
            raise Refused(1005, 'długość %s, a jest %d' % (ln, len(data)))
        return None, self.anim_chunk(b == '0', name, int(size), data), False

    def l_anim_op(self, op, name):
        self.need('anim')
        if op == '30':
            names = ';'.join(self.animations)
            return ESC + b'P1@A' + names.encode('cp1250') + b'\r' + ESC + b'\\', \
                'lista animacji: ' + (names or '(pusta)'), False
        if op == '99' and not name:
            return None, self.anim_delete_all(), False
        if op == '20':
            return None, self.anim_setactive(name) if name else self.anim_hide(), False
        if op == '9':
            return None, self.anim_delete(name), False
        raise Refused(1022, 'animacja %s' % op)

    def l_playlist(self, a, b, i, rest):
        self.need('playlist')
        i = int(i)
        if not 0 <= i < 20:
            raise Refused(4, 'pozycja %d' % i)
        if (a, b) == ('1', '1') and rest == '':
            p = self.playlists[i]
            if p is None:
                head, fields = '0;1@A%d/\r' % i, EMPTY_FIELDS
            else:
                s, e = p['start'], p['stop']
                fields = ([s.year % 100, s.month, s.day, e.year % 100, e.month, e.day, s.hour, s.minute,
                           s.second, e.hour, e.minute, e.second] + [p[k] for k in PL_KEYS])
                head = '%d;1@A%d/%s\r' % (p['active'], i, p['name'])
            text = head + ''.join('%d/' % f for f in fields)
            return ESC + b'P' + text.encode('cp1250') + ESC + b'\\', 'odczyt playlisty %d' % i, False
        if (a, b) == ('2', '2') and rest == '':
            self.playlists[i] = None
            return None, 'playlista %d usunięta' % i, False
        if b == '0' and a in ('0', '1') and '\r' in rest:
            name, fields = rest.split('\r', 1)
            f = fields.split('/')
            if f[-1] != '':
                raise Refused(3, 'pola: ' + fields[:60])
            f = ints(f[:-1], 19)
            try:
                start = datetime(2000 + f[0], f[1], f[2], f[6], f[7], f[8])
                stop = datetime(2000 + f[3], f[4], f[5], f[9], f[10], f[11])
            except ValueError:
                raise Refused(7, fields[:60])
            return None, self.set_playlist(i, int(a), name, start, stop, f[12:]), False
        raise Refused(1022, 'playlista %s;%s' % (a, b))

    def set_playlist(self, i, active, name, start, stop, rest):
        if not name:
            raise Refused(38, 'pusta nazwa')
        self.playlists[i] = dict(active=active, name=name, start=start, stop=stop, **dict(zip(PL_KEYS, rest)))
        return 'playlista %d: %s, %s .. %s, aktywna %d' % (i, name, start, stop, active)

    def l_graphic(self, op, _z, n, _f, size, offset, ln, hexdata):
        n, size, offset = int(n), int(size), int(offset)
        self.slot_ok(n)
        if op == '1':
            return None, self.graphic_delete(n), False
        if int(ln) != len(hexdata):
            raise Refused(1005, 'długość %s, a jest %d' % (ln, len(hexdata)))
        if offset == 0:
            self.gup[n] = {'size': size, 'hex': []}
        u = self.gup.get(n)
        if u is None or u['size'] != size or sum(map(len, u['hex'])) != offset:
            raise Refused(1032, 'grafika %d, przesunięcie %d' % (n, offset))
        if offset + len(hexdata) > size:
            raise Refused(10, 'grafika %d' % n)
        u['hex'].append(hexdata)
        if offset + len(hexdata) < size:
            return None, 'grafika %d: część, %d/%d znaków' % (n, offset + len(hexdata), size), False
        return None, self.graphic_store(n), False

    def l_print_begin(self):
        self.printouts.append([])
        self.printing = True
        return None, 'wydruk niefiskalny: początek', False

    def l_print_line(self, _nr, text):
        if not self.printing:
            raise Refused(1031, 'linia bez rozpoczętego wydruku')
        self.printouts[-1].append(text)
        return None, 'wydruk niefiskalny: "%s"' % text, False

    def l_print_end(self):
        if not self.printing:
            raise Refused(1031, 'koniec bez rozpoczętego wydruku')
        self.printing = False
        return None, 'wydruk niefiskalny: koniec, %d linii' % len(self.printouts[-1]), False

    def l_bono_chunk(self, _mode, i, total, offset, ln, hexdata):
        self.need('bono')
        i, total, offset = int(i), int(total), int(offset)
        if not 0 <= i <= 9:
            raise Refused(4, 'grafika reklamy %d' % i)
        if int(ln) != len(hexdata):
            raise Refused(1005, 'długość %s, a jest %d' % (ln, len(hexdata)))
        if offset == 0:
            self.bup[i] = {'size': total, 'hex': []}
        u = self.bup.get(i)
        if u is None or u['size'] != total or sum(map(len, u['hex'])) != offset:
            raise Refused(1032, 'grafika reklamy %d, przesunięcie %d' % (i, offset))
        if offset + len(hexdata) > total:
            raise Refused(10, 'grafika reklamy %d' % i)
        u['hex'].append(hexdata)
        if offset + len(hexdata) < total:
            return None, 'grafika reklamy %d: część, %d/%d znaków' % (i, offset + len(hexdata), total), False
        h = ''.join(self.bup.pop(i)['hex'])
        w, ht = int(h[0:2], 16), int(h[2:4], 16)
        if not (0 < w <= 132 and 0 < ht <= 64 and len(h) - 4 == 2 * w * ((ht + 7) // 8)):
            raise Refused(1075, 'grafika reklamy %d: %dx%d, %d znaków' % (i, w, ht, len(h) - 4))
        self.bono_graphics[i] = {'width': w, 'height': ht, 'data': h[4:].upper()}
        return None, 'grafika reklamy %d zapisana: %dx%d' % (i, w, ht), False

    def l_bono_motion(self, kind, rest):
        self.need('bono')
        f = rest.split('/')
        if f[-1] != '':
            raise Refused(3, rest[:60])
        v = dict(zip(MOTION, ints(f[:-1], len(MOTION))), kind=int(kind))
        if not 0 <= v['graphic'] <= 9:
            raise Refused(4, 'grafika %d' % v['graphic'])
        self.bono_motion[v['process']] = v
        return None, 'ruch reklamy %d: grafika %d, (%d,%d) -> (%d,%d)' % (
            v['process'], v['graphic'], v['start_x'], v['start_y'], v['end_x'], v['end_y']), False

    def bono_dated(self, active, rest, keys):
        self.need('bono')
        f = rest.split('/')
        if f[-1] != '' or len(f) - 1 != len(keys):
            raise Refused(3, rest[:60])
        v = dict(zip(keys, (num(x) for x in f[:-1])), active=int(active))
        try:
            for p in ('from_', 'to_'):
                datetime(2000 + v[p + 'year'], *(v[p + k] for k in DATE_KEYS[1:]))
        except (TypeError, ValueError):
            raise Refused(7, rest[:60])
        return v

    def l_bono_schedule(self, active, rest):
        v = self.bono_dated(active, rest, SCHEDULE)
        self.bono_schedules[v['list']] = v
        return None, 'harmonogram reklam %s: klip %s, dni %s' % (v['list'], v['clip'], v['weekdays']), False

    def l_bono_clip(self, active, rest):
        self.bono_clip = self.bono_dated(active, rest, CLIP)
        return None, 'ustawienia klipów zapisane', False

    def l_bono_clear(self, what):
        self.need('bono')
        if what == '1':
            self.bono_graphics, self.bup, self.bono_motion = {}, {}, {}
            return None, 'reklamy wyzerowane', False
        if what == '2':
            self.bono_schedules = {}
            return None, 'harmonogramy reklam wyzerowane', False
        raise Refused(4, 'zerowanie %s' % what)

    LCMDS = [(r'(\d*)#v', l_version), (r'#n', l_lasterror), (r'\^c', l_config_get),
             (r'1\^c(.*)', l_config_set), (r'0;0\?l|50\$i', l_port),
             (r'([01]);1@A(\d+)/(\d+)/([^\r]*)\r([^\r]*)\r', l_anim_chunk),
             (r'(\d+);0@A0/0/([^\r]*)\r\r', l_anim_op),
             (r'(\d+);(\d+)@API(\d+)/(.*)', l_playlist),
             (r'([01]);(\d+);(\d+)\^f(\d+)/(\d+)/(\d+)/(\d+)/([0-9A-Fa-f]*)\r', l_graphic),
             (r'0;200;0\$w', l_print_begin), (r'200;(\d+);0;0;0;1;0\$w([^\r]*)\r?', l_print_line),
             (r'1;200;0;0\$w', l_print_end),
             (r'(\d+);(\d+)@AO0/(\d+)/(\d+)/(\d+)/([0-9A-Fa-f]*)\r', l_bono_chunk),
             (r'(\d+)@AP(.*)', l_bono_motion), (r'(\d+)@ALI(.*)', l_bono_schedule),
             (r'(\d+)@AL(.*)', l_bono_clip), (r'(\d+)@AC', l_bono_clear)]

    # ---- wspólne dla obu protokołów
    def anim_chunk(self, first, name, size, data):
        self.need('anim')
        if not name or size <= 0 or not re.fullmatch(r'[A-Za-z0-9+/=]*', data):
            raise Refused(4 if not name or size <= 0 else 1005, 'animacja %s' % name)
        u = {'name': name, 'size': size, 'b64': [], 'parts': 0} if first else self.upload
        if u is None or u['name'] != name or u['size'] != size:
            raise Refused(1032, 'część animacji %s nie jest dalszym ciągiem' % name)
        total, got = 4 * ((size + 2) // 3), sum(map(len, u['b64'])) + len(data)
        if got > total:
            raise Refused(10, 'animacja %s: %d znaków base64, a ma być %d' % (name, got, total))
        u['b64'].append(data)
        u['parts'] += 1
        self.upload = u
        if got < total:
            return 'animacja %s: część %d, %d/%d znaków base64' % (name, u['parts'], got, total)
        self.upload = None
        try:
            raw = base64.b64decode(''.join(u['b64']), validate=True)
        except ValueError:
            raw = b''
        if len(raw) != size:
            raise Refused(1005, 'animacja %s: %d B zamiast %d' % (name, len(raw), size))
        self.animations.pop(name, None)
        self.animations[name] = raw
        return 'animacja zapisana: %s, %d B' % (name, size)

    def anim_delete_all(self):
        self.need('anim')
        n = len(self.animations)
        self.animations, self.active, self.shown = {}, None, False
        return 'usunięto wszystkie animacje (%d)' % n

    def anim_hide(self):
        self.need('anim')
        self.shown = False
        return 'animacja wyłączona'

    def anim_setactive(self, name):
        self.need('anim')
        if name not in self.animations:
            raise Refused(38, 'brak animacji %s' % name)
        self.active, self.shown = name, True
        return 'animacja aktywna: ' + name

    def anim_delete(self, name):
        self.need('anim')
        if name not in self.animations:
            raise Refused(38, 'brak animacji %s' % name)
        del self.animations[name]
        if self.active == name:
            self.active, self.shown = None, False
        return 'animacja usunięta: ' + name

    def slot_ok(self, n):
        if not 0 <= n <= self.max_slot:
            raise Refused(4, 'grafika nr %d (najwyżej %d)' % (n, self.max_slot))

    def graphic_store(self, n):
        h = ''.join(self.gup.pop(n)['hex'])
        w, ht = (int(h[0:4], 16), int(h[4:8], 16)) if len(h) >= 8 else (0, 0)
        if not (0 < w <= self.gw and 0 < ht <= self.gh and len(h) - 8 == 2 * ht * ((w + 7) // 8)):
            raise Refused(1075, 'grafika %d: %dx%d, %d znaków danych' % (n, w, ht, max(len(h) - 8, 0)))
        self.graphics[n] = {'width': w, 'height': ht, 'bits': h[8:].upper()}
        return 'grafika %d zapisana: %dx%d' % (n, w, ht)

    def graphic_delete(self, n):
        self.graphics.pop(n, None)
        self.gup.pop(n, None)
        return 'grafika %d usunięta' % n

    # ---- XML
    def xml(self, data):
        t = data.decode('cp1250', 'replace').strip()
        m = re.match(r'<(\w+)((?:\s+\w+\s*=\s*"[^"]*")*)\s*(/?)>', t)
        if not m:
            raise Refused(1022, repr(t[:40]))
        tag, a = m.group(1), dict(re.findall(r'(\w+)\s*=\s*"([^"]*)"', m.group(2)))
        end = t.rfind('</%s>' % tag)
        body = '' if m.group(3) else t[m.end():end if end >= 0 else len(t)]
        fn = getattr(self, 'x_%s_%s' % (tag, a.get('action', '')), None)
        if fn is None:
            raise Refused(1022, '<%s action="%s">' % (tag, a.get('action', '')))
        reply, msg, query = fn(a, body)
        return (xml_reply(reply) if reply is not None else None), msg, query

    def x_enq_(self, a, body):
        return '<enq lastcommanderror="%s" />' % ('yes' if self.error else 'no'), \
            'enq: ostatni rozkaz %s' % ('z błędem %d' % self.error if self.error else 'bez błędu'), True

    def x_dle_(self, a, body):
        return '<dle online="yes" />', 'dle: drukarka gotowa', True

    def x_info_version(self, a, body):
        # sześć spacji: wartość wypada na 60 (info()) i 18 za pierwszym "version" (ReadVersion)
        return '<info      action="version" version="%s" date="28-03-2014"></info>' % self.ver_x, \
            'wersja: ' + self.ver_x, False

    def x_error_get(self, a, body):
        return '<error action="get" value="%d" />' % self.error, 'numer błędu: %d' % self.error, True

    def x_config_get(self, a, body):
        ids = [int(i) for i in re.findall(r'<set\s+id\s*=\s*"(\d+)"', body)] or sorted(self.config)
        known = [i for i in ids if i in self.config]
        sets = ''.join('<set id="%d">%s</set>\r\n' % (i, self.config[i]) for i in known)
        if len(known) != len(ids):
            raise Refused(4, 'nieznane pozycje konfiguracji')
        return '<config action="get">\r\n%s</config>' % sets, \
            'konfiguracja odczytana: ' + ', '.join('%d=%s' % (i, self.config[i]) for i in known[:8]), False

    def x_config_set(self, a, body):
        pairs = re.findall(r'<set\s+id\s*=\s*"(\d+)"\s*>([^<]*)</set>', body)
        if not pairs:
            raise Refused(3, 'brak <set>')
        return None, self.set_config(pairs), False

    def x_animation_programm(self, a, body):
        if a.get('type') not in ('begin', 'next') or not a.get('size', '').isdigit():
            raise Refused(4, 'animacja: type=%s size=%s' % (a.get('type'), a.get('size')))
        return None, self.anim_chunk(a['type'] == 'begin', a.get('name', ''), int(a['size']), body.strip()), False

    def x_animation_deleteall(self, a, body):
        return None, self.anim_delete_all(), False

    def x_animation_hide(self, a, body):
        return None, self.anim_hide(), False

    def x_animation_setactive(self, a, body):
        return None, self.anim_setactive(a.get('name', '')), False

    def x_animation_delete(self, a, body):
        return None, self.anim_delete(a.get('name', '')), False

    def x_animation_readlist(self, a, body):
        self.need('anim')
        names = ';'.join(self.animations)
        return '<animation action="readlist">%s</animation>' % names, 'lista animacji: ' + (names or '(pusta)'), False

    def pl_index(self, a):
        self.need('playlist')
        i = a.get('id', '')
        if not i.isdigit() or not 0 <= int(i) < 20:
            raise Refused(4, 'pozycja %s' % i)
        return int(i)

    def x_animation_receiveplaylist(self, a, body):
        i = self.pl_index(a)
        p = self.playlists[i]
        if p is None:  # 46 znaków lub mniej: ParsePlaylistXML pokazuje pustą pozycję
            return '<animation />', 'odczyt playlisty %d (pusta)' % i, False
        f = '%d-%m-%Y %H:%M:%S'
        return ('<animation action="receiveplaylist" id="%d" active="%d" name="%s" datetimestart="%s" '
                'datetimestop="%s" day="%d" repeat="%d" dispdate="%d" default="%d" clocksettingvertical="%d" '
                'clocksettinghorizontal="%d" clockvisible="%d"></animation>' % (
                    i, p['active'], p['name'], p['start'].strftime(f), p['stop'].strftime(f), p['days'],
                    p['repeat'], p['display'], p['default'], p['vertical'], p['horizontal'],
                    p['clockvisible'])), 'odczyt playlisty %d' % i, False

    def x_animation_sendplaylist(self, a, body):
        i = self.pl_index(a)
        keys = ['active', 'day', 'repeat', 'dispdate', 'default', 'clocksettingvertical',
                'clocksettinghorizontal', 'clockvisible']
        v = ints([a.get(k, '') for k in keys], len(keys), 4)
        try:
            start = datetime.strptime(a.get('datetimestart', ''), '%d-%m-%Y %H:%M:%S')
            stop = datetime.strptime(a.get('datetimestop', ''), '%d-%m-%Y %H:%M:%S')
        except ValueError:
            raise Refused(7, '%s .. %s' % (a.get('datetimestart'), a.get('datetimestop')))
        # kolejność PL_KEYS: days, repeat, default, vertical, horizontal, clockvisible, display
        return None, self.set_playlist(i, v[0], a.get('name', ''), start, stop,
                                       [v[1], v[2], v[4], v[5], v[6], v[7], v[3]]), False

    def x_animation_deleteplaylist(self, a, body):
        i = self.pl_index(a)
        self.playlists[i] = None
        return None, 'playlista %d usunięta' % i, False

    def x_graphic_programm(self, a, body):
        n, kind, h = a.get('id', ''), a.get('type', ''), body.strip()
        if not n.isdigit() or kind not in ('all', 'begin', 'next', 'end') or not re.fullmatch(r'[0-9A-Fa-f]*', h):
            raise Refused(4, 'grafika id=%s type=%s' % (n, kind))
        n = int(n)
        self.slot_ok(n)
        if kind in ('all', 'begin'):
            self.gup[n] = {'size': None, 'hex': []}
        elif n not in self.gup:
            raise Refused(1032, 'grafika %d: "%s" bez "begin"' % (n, kind))
        self.gup[n]['hex'].append(h)
        if kind in ('begin', 'next'):
            return None, 'grafika %d: część, %d znaków' % (n, sum(map(len, self.gup[n]['hex']))), False
        return None, self.graphic_store(n), False

    def x_graphic_delete(self, a, body):
        n = a.get('id', '')
        if not n.isdigit():
            raise Refused(4, 'grafika id=%s' % n)
        self.slot_ok(int(n))
        return None, self.graphic_delete(int(n)), False

    def x_nonfiscalprintout_(self, a, body):
        lines = re.findall(r'<line\b[^>]*>(.*?)</line>', body, re.S)
        self.printouts.append(lines)
        self.printing = False
        return None, 'wydruk niefiskalny: ' + ' | '.join(lines), False

    # ---- stan jako JSON dla testów
    def save(self):
        if not self.state_file:
            return
        dt = lambda d: d.strftime('%Y-%m-%d %H:%M:%S')
        st = {'model': self.model, 'version': {'lorrerio': self.ver_l, 'xml': self.ver_x},
              'protocol': 'xml' if self.xml_mode() else 'lorrerio',
              'config': {str(k): v for k, v in sorted(self.config.items())},
              'last_error': self.error,
              'animations': [{'name': n, 'size': len(d), 'data': base64.b64encode(d).decode()}
                             for n, d in self.animations.items()],
              'active_animation': self.active, 'animation_shown': self.shown,
              'animation_upload': self.upload and {'name': self.upload['name'], 'size': self.upload['size'],
                                                   'received': sum(map(len, self.upload['b64']))},
              'graphics': {str(k): v for k, v in sorted(self.graphics.items())},
              'playlists': [p and dict(p, start=dt(p['start']), stop=dt(p['stop'])) for p in self.playlists],
              'bono_graphics': {str(k): v for k, v in sorted(self.bono_graphics.items())},
              'bono_motion': {str(k): v for k, v in sorted(self.bono_motion.items())},
              'bono_schedules': {str(k): v for k, v in sorted(self.bono_schedules.items())},
              'bono_clip': self.bono_clip, 'printouts': self.printouts, 'printout_open': self.printing}
        tmp = self.state_file + '.tmp'
        with open(tmp, 'w', encoding='utf-8') as fh:
            json.dump(st, fh, ensure_ascii=False, indent=1)
        os.replace(tmp, self.state_file)


def xml_reply(content):
    b = content.encode('cp1250')
    return b'<packet crc="%08X">' % zlib.crc32(b) + b + b'</packet>'


class Parser:
    """Dzieli strumień bajtów na bajty ENQ, ramki ESC P ... ESC \\ i <packet>...</packet>."""
    def __init__(self):
        self.buf, self.scan = bytearray(), 0

    def feed(self, data):
        b, out = self.buf, []
        b += data
        while b:
            if b[0] == 0x05:
                out.append(('enq', None))
                del b[0]
            elif b[0] == 0x1B:
                if len(b) < 2:
                    break
                if b[1] != 0x50:
                    del b[0]
                    continue
                i = b.find(ESC, max(2, self.scan))
                while i >= 0 and i + 1 < len(b) and b[i + 1] not in (0x5C, 0x50):
                    i = b.find(ESC, i + 1)
                if i < 0 or i + 1 >= len(b):  # ramka jeszcze niekompletna
                    self.scan = len(b) - 1 if i < 0 else i
                    break
                self.scan = 0
                if b[i + 1] == 0x50:  # zaczęła się nowa ramka: niedokończona odrzucona
                    del b[:i]
                    continue
                out.append(('lorrerio', bytes(b[2:i])))
                del b[:i + 2]
            elif b[0] == 0x3C:
                if not b.startswith(b'<packet>'):
                    if len(b) < 8 and b'<packet>'.startswith(bytes(b)):
                        break
                    del b[0]
                    continue
                j = b.find(b'</packet>', max(8, self.scan))
                if j < 0:
                    self.scan = max(8, len(b) - 8)
                    break
                self.scan = 0
                k = b.find(b'<packet>', 9, j)  # niedokończony pakiet, po nim nowy
                if k > 0:
                    del b[:k]
                    continue
                out.append(('xml', bytes(b[8:j])))
                del b[:j + 9]
            else:
                k = min([x for x in (b.find(b'\x05'), b.find(ESC), b.find(b'<')) if x >= 0] or [len(b)])
                del b[:k]
        return out


def serve_tty(printer, path):
    master, slave = os.openpty()  # slave otwarty także tutaj: brak EOF/EIO po zamknięciu przez program
    tty.setraw(slave)
    pts = os.ttyname(slave)
    if os.path.islink(path):
        os.unlink(path)
    elif os.path.exists(path):
        sys.exit('%s istnieje i nie jest dowiązaniem - nie ruszam go' % path)
    os.symlink(pts, path)
    atexit.register(lambda: os.path.islink(path) and os.readlink(path) == pts and os.unlink(path))

    def loop():
        parser = Parser()
        while True:
            try:
                data = os.read(master, 65536)
            except OSError as e:
                if e.errno == errno.EIO:
                    time.sleep(0.05)
                    continue
                raise
            for kind, payload in parser.feed(data):
                reply = printer.handle('rs232', kind, payload)
                if reply:
                    # prawdziwa linia gubi to, czego nikt nie odczytał; pty by to trzymał, więc odrzucenie
                    termios.tcflush(slave, termios.TCIFLUSH)
                    while reply:
                        reply = reply[os.write(master, reply):]
    threading.Thread(target=loop, daemon=True).start()


def serve_tcp(printer, port):
    counter = iter(range(1, 1 << 30))

    class Handler(socketserver.BaseRequestHandler):
        def handle(self):
            link = 'tcp %d' % next(counter)
            self.request.setsockopt(socket.IPPROTO_TCP, socket.TCP_NODELAY, 1)
            log(link + ':', 'połączenie')
            parser = Parser()
            try:
                while True:
                    data = self.request.recv(65536)
                    if not data:
                        break
                    for kind, payload in parser.feed(data):
                        reply = printer.handle(link, kind, payload)
                        if reply:
                            self.request.sendall(reply)  # jeden zapis na odpowiedź
            except OSError:
                pass
            log(link + ':', 'rozłączono')

    socketserver.ThreadingTCPServer.allow_reuse_address = True
    socketserver.ThreadingTCPServer.daemon_threads = True
    try:
        srv = socketserver.ThreadingTCPServer(('127.0.0.1', port), Handler)
    except OSError as e:
        sys.exit('nie mogę słuchać na 127.0.0.1:%d: %s' % (port, e))
    threading.Thread(target=srv.serve_forever, daemon=True).start()


def main():
    ap = argparse.ArgumentParser(description='Zastępcza drukarka fiskalna dla Animation Manager')
    ap.add_argument('--model', choices=sorted(MODELS), default='hde2')
    ap.add_argument('--protocol', choices=['lorrerio', 'xml'], default='lorrerio')
    ap.add_argument('--tcp-port', type=int, default=6001, help='0: bez TCP')
    ap.add_argument('--tty', default='/dev/ttyS20', help='dowiązanie do pseudoterminala; none: bez RS232')
    ap.add_argument('--state', help='plik JSON ze stanem drukarki, pisany po każdym rozkazie')
    ap.add_argument('--version', help='numer wersji oprogramowania zamiast tego z modelu, np. 2.01.05')
    args = ap.parse_args()
    for s in (signal.SIGTERM, signal.SIGINT, signal.SIGHUP):
        signal.signal(s, lambda *_: sys.exit(0))
    printer = Printer(args.model, args.protocol, args.state)
    if args.version:
        printer.ver_l = printer.ver_l.split('/')[0] + '/' + args.version
        printer.ver_x = printer.ver_x.rsplit(' ', 1)[0] + ' ' + args.version
    where = []
    if args.tcp_port:
        serve_tcp(printer, args.tcp_port)
        where.append('tcp 127.0.0.1:%d' % args.tcp_port)
    if args.tty != 'none':
        serve_tty(printer, args.tty)
        where.append('port ' + args.tty)
    log('model %s (%s), protokół %s' % (args.model, printer.ver_l, 'XML' if printer.xml_mode() else 'LORRERIO'))
    log('gotowa: ' + ', '.join(where))
    while True:
        time.sleep(3600)


if __name__ == '__main__':
    main()
