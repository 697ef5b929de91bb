# Stand-in for the update server: Python's static file server over HTTPS (the certificate that stubs/run.sh makes).
"""Usage: python3 update_server.py PORT DIRECTORY CERT_FILE KEY_FILE"""
import functools
import ssl
import sys
from http.server import SimpleHTTPRequestHandler, ThreadingHTTPServer


class Handler(SimpleHTTPRequestHandler):
    def log_message(self, *args):
        pass


def main():
    server = ThreadingHTTPServer(('localhost', int(sys.argv[1])), functools.partial(Handler, directory=sys.argv[2]))
    context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    context.load_cert_chain(sys.argv[3], sys.argv[4])
    server.socket = context.wrap_socket(server.socket, server_side=True)
    server.serve_forever()


if __name__ == '__main__':
    main()
