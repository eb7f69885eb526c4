#!/usr/bin/env python3
"""Stand-in for the VirusTotal API v3 (https://www.virustotal.com/api/v3/...), which Form1 and
FormUpload call at fixed addresses. setup.sh maps www.virustotal.com to 127.0.0.1 and starts this
HTTPS server on 127.0.0.1:443.

It keeps the files it is given (uploads, or files placed in $VT_STANDIN_DIR/samples), hashes them
(MD5, SHA1, SHA256) and scans them with one rule: the EICAR test string is malicious for the
engines in DETECTING, every other engine leaves it undetected. URLs are fetched and their content
scanned the same way; a domain that resolves gets the worst verdict of the URLs seen on it.
Answers are in the v3 JSON shape; an unknown id gets 404 NotFoundError, a missing or empty
x-apikey 401.
"""
import base64
import hashlib
import json
import os
import socket
import ssl
import time
import urllib.parse
import urllib.request
from email.parser import BytesParser
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

DIR = os.environ.get('VT_STANDIN_DIR', '/tmp/virustotal-standin')
SAMPLES = os.path.join(DIR, 'samples')
EICAR = b'X5O!P%@AP[4\\PZX54(P^)7CC)7}$EICAR-STANDARD-ANTIVIRUS-TEST-FILE!$H+H*'
ENGINES = ['Alder', 'Birch', 'Cedar', 'Elm', 'Fir', 'Hazel', 'Larch', 'Maple', 'Oak', 'Pine']
DETECTING = ENGINES[:7]
analysed = {}   # sha256 -> time of the last (re)analysis
url_scans = {}  # url -> malicious count of its last scan


def scan(data, date):
    """The analysis attributes of one content."""
    hit = EICAR in data
    results = {e: {'engine_name': e, 'category': 'malicious' if hit and e in DETECTING else 'undetected',
                   'result': 'EICAR-Test-File' if hit and e in DETECTING else None} for e in ENGINES}
    malicious = len(DETECTING) if hit else 0
    stats = {'malicious': malicious, 'suspicious': 0, 'undetected': len(ENGINES) - malicious,
             'harmless': 0, 'timeout': 0}
    return {'last_analysis_date': int(date), 'last_analysis_stats': stats, 'last_analysis_results': results}


def find(h):
    """Path, content and hashes of the kept file with this MD5, SHA1 or SHA256."""
    for name in os.listdir(SAMPLES):
        path = os.path.join(SAMPLES, name)
        with open(path, 'rb') as f:
            data = f.read()
        hashes = {a: hashlib.new(a, data).hexdigest() for a in ('md5', 'sha1', 'sha256')}
        if h.lower() in hashes.values():
            return path, data, hashes
    return None


def analysis_id(hashes):
    return base64.b64encode(('%s:%d' % (hashes['md5'], time.time())).encode()).decode()


class Handler(BaseHTTPRequestHandler):
    def answer(self, code, obj):
        body = json.dumps(obj).encode()
        self.send_response(code)
        self.send_header('Content-Type', 'application/json')
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def error(self, code, name, message):
        self.answer(code, {'error': {'code': name, 'message': message}})

    def route(self):
        if not self.headers.get('x-apikey', '').strip():
            return self.error(401, 'AuthenticationRequiredError', 'X-Apikey header is missing')
        path = urllib.parse.unquote(self.path.split('?')[0])
        parts = path.split('/', 4)[3:] if path.startswith('/api/v3/') else []
        kind, key = (parts + ['', ''])[:2]
        if self.command == 'POST' and kind == 'files' and not key:
            return self.upload()
        if kind == 'files' and key:
            h, _, action = key.partition('/')
            found = find(h)
            if found is None:
                return self.error(404, 'NotFoundError', 'File "%s" not found' % h)
            path, data, hashes = found
            if self.command == 'POST' and action == 'analyse':
                analysed[hashes['sha256']] = time.time()
                return self.answer(200, {'data': {'type': 'analysis', 'id': analysis_id(hashes)}})
            if self.command == 'GET' and not action:
                attributes = scan(data, analysed.get(hashes['sha256'], os.path.getmtime(path)))
                attributes.update(hashes, size=len(data))
                return self.answer(200, {'data': {'type': 'file', 'id': hashes['sha256'], 'attributes': attributes}})
        if self.command == 'GET' and kind == 'urls' and key:
            try:
                if '+' in key or '/' in key:
                    raise ValueError('the URL id is not URL-safe base64')
                url = base64.b64decode(key.replace('-', '+').replace('_', '/') + '=' * (-len(key) % 4)).decode()
                with urllib.request.urlopen(url, timeout=1.5) as r:
                    data = r.read()
            except Exception:
                return self.error(404, 'NotFoundError', 'URL "%s" not found' % key)
            attributes = scan(data, time.time())
            url_scans[url] = attributes['last_analysis_stats']['malicious']
            attributes['url'] = url
            return self.answer(200, {'data': {'type': 'url', 'id': key, 'attributes': attributes}})
        if self.command == 'GET' and kind == 'domains' and key:
            try:
                socket.gethostbyname(key)
            except OSError:
                return self.error(404, 'NotFoundError', 'Domain "%s" not found' % key)
            hit = any(m for u, m in url_scans.items() if urllib.parse.urlsplit(u).hostname == key.lower())
            attributes = scan(EICAR if hit else b'', time.time())
            return self.answer(200, {'data': {'type': 'domain', 'id': key, 'attributes': attributes}})
        self.error(404, 'NotFoundError', 'Resource "%s" not found' % path)

    def upload(self):
        body = self.rfile.read(int(self.headers.get('Content-Length', 0)))
        head = ('Content-Type: %s\r\n\r\n' % self.headers.get('Content-Type', '')).encode()
        message = BytesParser().parsebytes(head + body)
        parts = [p for p in message.get_payload() if p.get_param('name', header='content-disposition') == 'file'] \
            if message.is_multipart() else []
        if not parts:
            return self.error(400, 'BadRequestError', 'Field "file" is missing')
        data = parts[0].get_payload(decode=True)
        hashes = {a: hashlib.new(a, data).hexdigest() for a in ('md5', 'sha1', 'sha256')}
        with open(os.path.join(SAMPLES, hashes['sha256']), 'wb') as f:
            f.write(data)
        analysed[hashes['sha256']] = time.time()
        self.answer(200, {'data': {'type': 'analysis', 'id': analysis_id(hashes)}})

    do_GET = do_POST = route


if __name__ == '__main__':
    os.makedirs(SAMPLES, exist_ok=True)
    server = ThreadingHTTPServer(('127.0.0.1', 443), Handler)
    context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    context.load_cert_chain(os.path.join(DIR, 'server.crt'), os.path.join(DIR, 'server.key'))
    server.socket = context.wrap_socket(server.socket, server_side=True)
    server.serve_forever()
