# Stand-in for the licence server: it refuses every request (valid-until date, serial, licence request).
"""Usage: python3 licenca_server.py [PORT]"""
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer


class Handler(BaseHTTPRequestHandler):
    def log_message(self, *args):
        pass

    def refuse(self):
        length = int(self.headers.get('Content-Length', 0))
        if length:
            self.rfile.read(length)
        data = 'Zahtev je odbijen.'.encode('utf-8')
        self.send_response(403)
        self.send_header('Content-Type', 'text/plain; charset=utf-8')
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    do_GET = do_POST = refuse


if __name__ == '__main__':
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8082
    print('Licence stand-in on localhost:%d' % port, flush=True)
    ThreadingHTTPServer(('localhost', port), Handler).serve_forever()
