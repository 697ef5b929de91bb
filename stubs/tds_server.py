# Stand-in for SQL Server: a small TDS 7.4 server that runs the SQL it is sent on SQLite (no TLS, any login).
"""Usage: python3 tds_server.py DATABASE_FILE [PORT] [SCHEMA_SQL ...]

Creates the database from the given SQL files when the file is new. Handles PRELOGIN, LOGIN7,
SQL batches and sp_executesql RPCs, the way System.Data.SqlClient sends them."""
import datetime
import re
import socket
import socketserver
import sqlite3
import struct
import sys
import threading

PACKET_SIZE = 4096
COLLATION = bytes([0x09, 0x04, 0xD0, 0x00, 0x34])  # Latin1_General_CI_AS
FMT = '%Y-%m-%d %H:%M:%S'
EPOCH = datetime.datetime(1900, 1, 1)
INTN, BITN, FLTN, DATETIMN, NVARCHAR = 0x26, 0x68, 0x6D, 0x6F, 0xE7
DONE, DONEPROC, DONEINPROC = 0xFD, 0xFE, 0xFF
CUR_SELECT, CUR_OTHER = 0xC1, 0xC5


def us(text):
    return text.encode('utf-16-le')


def b_varchar(text):
    return bytes([len(text)]) + us(text)


# ---- T-SQL on SQLite ----

def parse_date(value):
    if value is None or isinstance(value, datetime.datetime):
        return value
    text = str(value)
    for fmt in (FMT, '%Y-%m-%d %H:%M:%S.%f', '%Y-%m-%d'):
        try:
            return datetime.datetime.strptime(text, fmt)
        except ValueError:
            pass
    return None


def getdate():
    return datetime.datetime.now().strftime(FMT)


def dateadd(part, number, value):
    date = parse_date(value)
    if date is None:
        return None
    units = {'mi': 'minutes', 'minute': 'minutes', 'hh': 'hours', 'hour': 'hours', 'ss': 'seconds',
             'second': 'seconds', 'dd': 'days', 'd': 'days', 'day': 'days', 'wk': 'weeks', 'week': 'weeks'}
    return (date + datetime.timedelta(**{units[part.lower()]: number})).strftime(FMT)


def part_of(name):
    def get(value):
        date = parse_date(value)
        return None if date is None else getattr(date, name)
    return get


def translate(sql):
    """select top N ... -> select ... LIMIT N; DateAdd(mi, ...) -> DateAdd('mi', ...)."""
    sql = re.sub(r'(?i)\bdateadd\s*\(\s*(\w+)\s*,', r"DateAdd('\1',", sql)
    top = re.match(r'(?is)^\s*select\s+top\s+(\d+)\s+(.*?)\s*;?\s*$', sql)
    if top:
        sql = 'select ' + top.group(2) + ' LIMIT ' + top.group(1)
    return sql


def open_database(path, schema_files):
    db = sqlite3.connect(path, check_same_thread=False, isolation_level=None)
    db.create_function('getdate', 0, getdate)
    db.create_function('dateadd', 3, dateadd)
    for name in ('day', 'month', 'year'):
        db.create_function(name, 1, part_of(name))
    if not db.execute("select count(*) from sqlite_master where type='table'").fetchone()[0]:
        for schema in schema_files:
            with open(schema, encoding='utf-8') as f:
                db.executescript(f.read())
    return db


def declared_types(db):
    types = {}
    for (table,) in db.execute("select name from sqlite_master where type='table'").fetchall():
        for column in db.execute('pragma table_info("%s")' % table).fetchall():
            types[column[1].lower()] = column[2].lower()
    return types


# ---- TDS values ----

def read_b_varchar(data, pos):
    n = data[pos]
    return data[pos + 1:pos + 1 + 2 * n].decode('utf-16-le'), pos + 1 + 2 * n


def read_param(data, pos):
    """One RPC parameter: name, status, TYPE_INFO, value. Returns (name, value, next position)."""
    name, pos = read_b_varchar(data, pos)
    pos += 1  # status flags
    tds_type = data[pos]
    pos += 1
    if tds_type in (NVARCHAR, 0xA7, 0xEF, 0xAF):  # NVARCHAR, VARCHAR, NCHAR, CHAR
        max_len = struct.unpack_from('<H', data, pos)[0]
        pos += 2 + 5
        unicode = tds_type in (NVARCHAR, 0xEF)
        if max_len == 0xFFFF:  # PLP
            total = struct.unpack_from('<Q', data, pos)[0]
            pos += 8
            if total == 0xFFFFFFFFFFFFFFFF:
                return name, None, pos
            chunks = []
            while True:
                size = struct.unpack_from('<I', data, pos)[0]
                pos += 4
                if size == 0:
                    break
                chunks.append(data[pos:pos + size])
                pos += size
            raw = b''.join(chunks)
        else:
            size = struct.unpack_from('<H', data, pos)[0]
            pos += 2
            if size == 0xFFFF:
                return name, None, pos
            raw = data[pos:pos + size]
            pos += size
        return name, raw.decode('utf-16-le' if unicode else 'latin-1'), pos
    if tds_type in (INTN, BITN, FLTN, DATETIMN):
        pos += 1  # max length
        size = data[pos]
        raw = data[pos + 1:pos + 1 + size]
        pos += 1 + size
        if size == 0:
            return name, None, pos
        if tds_type == INTN:
            return name, int.from_bytes(raw, 'little', signed=True), pos
        if tds_type == BITN:
            return name, raw[0], pos
        if tds_type == FLTN:
            return name, struct.unpack('<f' if size == 4 else '<d', raw)[0], pos
        days, ticks = struct.unpack('<iI', raw)
        date = EPOCH + datetime.timedelta(days=days, milliseconds=round(ticks * 10 / 3))
        return name, date.strftime(FMT), pos
    raise ValueError('TDS type 0x%02X is not handled' % tds_type)


def column_type(declared, values):
    if declared:
        if 'bit' in declared:
            return BITN
        if 'date' in declared:
            return DATETIMN
        if 'int' in declared:
            return INTN
        if 'float' in declared or 'real' in declared:
            return FLTN
        return NVARCHAR
    sample = next((v for v in values if v is not None), None)
    if isinstance(sample, bool) or isinstance(sample, int):
        return INTN
    if isinstance(sample, float):
        return FLTN
    return NVARCHAR


def colmetadata(names, types):
    out = bytearray([0x81]) + struct.pack('<H', len(names))
    for name, tds_type in zip(names, types):
        out += struct.pack('<IH', 0, 0x0009)  # user type; nullable, updateable
        if tds_type == NVARCHAR:
            out += bytes([NVARCHAR]) + struct.pack('<H', 8000) + COLLATION
        else:
            out += bytes([tds_type, {INTN: 4, BITN: 1, FLTN: 8, DATETIMN: 8}[tds_type]])
        out += b_varchar(name)
    return out


def row(values, types):
    out = bytearray([0xD1])
    for value, tds_type in zip(values, types):
        if tds_type == DATETIMN:
            value = parse_date(value)
        if value is None:
            out += b'\xff\xff' if tds_type == NVARCHAR else b'\x00'
        elif tds_type == NVARCHAR:
            data = us(str(value))
            out += struct.pack('<H', len(data)) + data
        elif tds_type == INTN:
            out += b'\x04' + struct.pack('<i', int(value))
        elif tds_type == BITN:
            out += b'\x01' + bytes([1 if value else 0])
        elif tds_type == FLTN:
            out += b'\x08' + struct.pack('<d', float(value))
        else:
            delta = value - EPOCH
            ticks = round((delta.seconds + delta.microseconds / 1e6) * 300)
            out += b'\x08' + struct.pack('<iI', delta.days, ticks)
    return out


def done(token, status, cur_cmd, count):
    return bytes([token]) + struct.pack('<HHQ', status, cur_cmd, count)


def error(message):
    body = struct.pack('<iBB', 50000, 1, 16) + struct.pack('<H', len(message)) + us(message)
    body += b_varchar('alsaRio-stub') + b_varchar('') + struct.pack('<i', 1)
    return bytes([0xAA]) + struct.pack('<H', len(body)) + body


# ---- The server ----

class Handler(socketserver.BaseRequestHandler):
    def read_message(self):
        kind, payload = None, bytearray()
        while True:
            header = self.receive(8)
            if header is None:
                return None, None
            kind = header[0]
            payload += self.receive(struct.unpack('>H', header[2:4])[0] - 8)
            if header[1] & 0x01:
                return kind, bytes(payload)

    def receive(self, size):
        data = bytearray()
        while len(data) < size:
            chunk = self.request.recv(size - len(data))
            if not chunk:
                return None
            data += chunk
        return bytes(data)

    def send(self, payload, kind=0x04):
        chunks = [payload[i:i + PACKET_SIZE - 8] for i in range(0, len(payload), PACKET_SIZE - 8)] or [b'']
        for number, chunk in enumerate(chunks):
            last = number == len(chunks) - 1
            header = struct.pack('>BBHHBB', kind, 1 if last else 0, len(chunk) + 8, 0, (number + 1) % 256, 0)
            self.request.sendall(header + chunk)

    def handle(self):
        while True:
            kind, payload = self.read_message()
            if kind is None:
                return
            if kind == 0x12:
                self.send(self.prelogin())
            elif kind == 0x10:
                self.send(self.login())
            elif kind == 0x01:
                sql = payload[struct.unpack_from('<I', payload, 0)[0]:].decode('utf-16-le')
                self.send(self.execute(sql, {}, False))
            elif kind == 0x03:
                self.send(self.rpc(payload))
            elif kind == 0x06:
                self.send(done(DONE, 0x0020, 0, 0))

    def prelogin(self):
        options = [(0x00, bytes([14, 0, 0, 0, 0, 0])), (0x01, b'\x02'), (0x02, b'\x00'), (0x04, b'\x00')]
        offset = 5 * len(options) + 1
        head, body = bytearray(), bytearray()
        for token, value in options:
            head += struct.pack('>BHH', token, offset + len(body), len(value))
            body += value
        return bytes(head) + b'\xff' + bytes(body)

    def login(self):
        def envchange(kind, new, old):
            body = bytes([kind]) + new + old
            return bytes([0xE3]) + struct.pack('<H', len(body)) + body
        out = envchange(1, b_varchar('alsaRio'), b_varchar('master'))
        out += envchange(4, b_varchar(str(PACKET_SIZE)), b_varchar(str(PACKET_SIZE)))
        out += envchange(7, bytes([5]) + COLLATION, b'\x00')
        ack = b'\x01' + bytes([0x74, 0x00, 0x00, 0x04]) + b_varchar('alsaRio stub') + bytes([14, 0, 0, 0])
        out += bytes([0xAD]) + struct.pack('<H', len(ack)) + ack
        return out + done(DONE, 0, 0, 0)

    def rpc(self, payload):
        pos = struct.unpack_from('<I', payload, 0)[0]
        name_len = struct.unpack_from('<H', payload, pos)[0]
        pos += 2
        if name_len == 0xFFFF:
            proc = struct.unpack_from('<H', payload, pos)[0]
            pos += 2
        else:
            proc = 10 if payload[pos:pos + 2 * name_len].decode('utf-16-le').lower() == 'sp_executesql' else 0
            pos += 2 * name_len
        pos += 2  # option flags
        params = []
        while pos < len(payload):
            name, value, pos = read_param(payload, pos)
            params.append((name, value))
        if proc != 10 or not params:
            return error('Only sp_executesql is supported') + done(DONEPROC, 0x0002, 0, 0)
        values = {name.lstrip('@'): value for name, value in params[2:]}
        return self.execute(params[0][1], values, True)

    def execute(self, sql, values, in_proc):
        db = self.server.db
        end = DONEINPROC if in_proc else DONE
        tail = (bytes([0x79]) + struct.pack('<i', 0) + done(DONEPROC, 0, 0, 0)) if in_proc else b''
        try:
            with self.server.lock:
                cursor = db.execute(translate(sql), values)
                rows = cursor.fetchall()
                description = cursor.description
                count = cursor.rowcount
        except Exception as ex:  # the client gets it as a SqlException
            return error(str(ex)) + done(end, 0x0002, 0, 0) + tail
        if description is None:
            return done(end, 0x0010, CUR_OTHER, max(count, 0)) + tail
        names = [d[0] for d in description]
        declared = declared_types(db)
        types = [column_type(declared.get(n.lower()), [r[i] for r in rows]) for i, n in enumerate(names)]
        out = colmetadata(names, types)
        for values_row in rows:
            out += row(values_row, types)
        return bytes(out) + done(end, 0x0010, CUR_SELECT, len(rows)) + tail


class Server(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True


def main():
    port = int(sys.argv[2]) if len(sys.argv) > 2 else 1433
    server = Server(('localhost', port), Handler)
    server.db = open_database(sys.argv[1], sys.argv[3:])
    server.lock = threading.Lock()
    print('TDS stand-in on localhost:%d, database %s' % (port, sys.argv[1]), flush=True)
    server.serve_forever()


if __name__ == '__main__':
    main()
