# Stand-in for the RFZO web service (RzzoService, SOAP 1.1): answers CheckConnection and GetInsuranceDataF from rfzo_osiguranici.csv.
"""Usage: python3 rfzo_server.py [PORT] [DATA_CSV]"""
import csv
import os
import sys
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from xml.sax.saxutils import escape

# The order of Response's elements (RFZOinfo.cs, XmlElement Order).
FIELDS = ['broj', 'broj_ZK_nosilac', 'broj_zk', 'datum_odjave', 'datum_ponistavanja', 'filijala', 'ime',
          'ime_nosioca', 'ispostava', 'jmbg', 'jmbg_nosioca', 'lbo', 'lbo_nosilac', 'oo', 'opstina', 'overena_do',
          'poo', 'prezime', 'prezime_nosioca', 'srednje_ime', 'srodstvo', 'trajno', 'ulica', 'up']
ENVELOPE = ('<s:Envelope xmlns:s="http://schemas.xmlsoap.org/soap/envelope/"><s:Body>'
            '<ns2:{0} xmlns:ns2="http://service.rzzo.rs/">{1}</ns2:{0}></s:Body></s:Envelope>')


def local(tag):
    return tag.rsplit('}', 1)[-1]


def find_person(persons, request):
    """The person whose lbo, or else broj_zk, is the one asked for; None when nobody is."""
    lbo, zk = request.get('lbo', ''), request.get('zk', '')
    for person in persons:
        if (lbo and person['lbo'] == lbo) or (not lbo and zk and person['broj_zk'] == zk):
            return person
    return None


class Handler(BaseHTTPRequestHandler):
    def log_message(self, *args):
        pass

    def do_POST(self):
        body = ET.fromstring(self.rfile.read(int(self.headers.get('Content-Length', 0))))
        operation = next(el for el in body.iter() if local(el.tag) in ('CheckConnection', 'GetInsuranceDataF'))
        if local(operation.tag) == 'CheckConnection':
            answer = ENVELOPE.format('CheckConnectionResponse', '<return>true</return>')
        else:
            request = {local(el.tag): (el.text or '').strip() for el in operation.iter() if local(el.tag) in ('lbo', 'zk')}
            person = find_person(self.server.persons, request) or {}
            fields = ''.join('<%s>%s</%s>' % (f, escape(person[f]), f) for f in FIELDS if person.get(f))
            answer = ENVELOPE.format('GetInsuranceDataFResponse', '<return>%s</return>' % fields)
        data = answer.encode('utf-8')
        self.send_response(200)
        self.send_header('Content-Type', 'text/xml; charset=utf-8')
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)


def main():
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8081
    path = sys.argv[2] if len(sys.argv) > 2 else os.path.join(os.path.dirname(__file__), 'rfzo_osiguranici.csv')
    server = ThreadingHTTPServer(('localhost', port), Handler)
    with open(path, encoding='utf-8') as f:
        server.persons = list(csv.DictReader(f))
    print('RFZO stand-in on localhost:%d' % port, flush=True)
    server.serve_forever()


if __name__ == '__main__':
    main()
