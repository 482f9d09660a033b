#!/usr/bin/env python3
"""Stand-in for the update web service that both programs ask through MMUpgradeService.Service1.

It answers the four SOAP calls of that proxy on the loopback address and serves the files of the
new version over HTTP for the upgrader's download step. It is started with a folder holding those
files and a list file in that folder (update.txt), whose lines are:

    Version=2.0.0.0                 newest version
    MainApplication=GPSLog.exe      program the upgrader starts when it is done
    File=name|path|regist|run|runparam|fromversion
                                    one file to download: path such as \\ or \\skin\\,
                                    regist and run true or false
    Sql=statement                   one database upgrade statement

Usage: update_service.py FOLDER [PORT]   (port 8731 by default, as the programs' .config says)
"""
import os, sys, http.server
from xml.sax.saxutils import escape

FOLDER = os.path.abspath(sys.argv[1])
PORT = int(sys.argv[2]) if len(sys.argv) > 2 else 8731


def load():
    spec = {'Version': '0.0.0.0', 'MainApplication': '', 'File': [], 'Sql': []}
    with open(os.path.join(FOLDER, 'update.txt'), encoding='utf-8') as f:
        for line in f:
            key, _, value = line.rstrip('\n').partition('=')
            if key in ('File', 'Sql'):
                spec[key].append(value)
            elif key:
                spec[key] = value
    return spec


def array(name, kind, values):
    return '<%s>%s</%s>' % (name, ''.join('<%s>%s</%s>' % (kind, escape(v), kind) for v in values), name)


def answer(action, body):
    spec = load()
    if action == 'GetLastSoftwareVersion':
        parts = '<GetLastSoftwareVersionResult>%s</GetLastSoftwareVersionResult>' % escape(spec['Version'])
    elif action == 'GetMainApplicationName':
        parts = '<GetMainApplicationNameResult>%s</GetMainApplicationNameResult>' % escape(spec['MainApplication'])
    elif action == 'GetDatabaseUpgradeString':
        parts = '<GetDatabaseUpgradeStringResult>%s</GetDatabaseUpgradeStringResult>%s' % (
            'true' if spec['Sql'] else 'false', array('sqlstr', 'string', spec['Sql']))
    elif action == 'GetDownloadFileInfo':
        files = [f.split('|') for f in spec['File']]
        size = sum(os.path.getsize(os.path.join(FOLDER, f[0])) for f in files)
        parts = ''.join([
            '<GetDownloadFileInfoResult>%s</GetDownloadFileInfoResult>' % ('true' if files else 'false'),
            array('uri', 'string', ['127.0.0.1:%d/files/%s' % (PORT, f[0]) for f in files]),
            array('filename', 'string', [f[0] for f in files]),
            array('filepath', 'string', [f[1] for f in files]),
            array('needregist', 'boolean', [f[2] for f in files]),
            array('needrun', 'boolean', [f[3] for f in files]),
            array('runparam', 'string', [f[4] for f in files]),
            array('fromversion', 'string', [f[5] for f in files]),
            '<totalsize>%d</totalsize>' % size])
    else:
        return None
    return ('<?xml version="1.0" encoding="utf-8"?><soap:Envelope xmlns:soap="http://schemas.xmlsoap.org/soap/envelope/">'
            '<soap:Body><%sResponse xmlns="http://tempuri.org/">%s</%sResponse></soap:Body></soap:Envelope>' % (action, parts, action))


class Handler(http.server.BaseHTTPRequestHandler):
    def reply(self, code, kind, data):
        self.send_response(code)
        self.send_header('Content-Type', kind)
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get('Content-Length', 0)))
        action = self.headers.get('SOAPAction', '').strip('"').rsplit('/', 1)[-1]
        xml = answer(action, body)
        if xml is None:
            self.reply(500, 'text/plain', b'unknown call')
        else:
            self.reply(200, 'text/xml; charset=utf-8', xml.encode('utf-8'))

    def do_GET(self):
        name = os.path.basename(self.path)
        path = os.path.join(FOLDER, name)
        if self.path.startswith('/files/') and os.path.isfile(path):
            with open(path, 'rb') as f:
                self.reply(200, 'application/octet-stream', f.read())
        else:
            self.reply(404, 'text/plain', b'not found')


if __name__ == '__main__':
    http.server.ThreadingHTTPServer(('127.0.0.1', PORT), Handler).serve_forever()
