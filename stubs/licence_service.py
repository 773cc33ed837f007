#!/usr/bin/env python3
"""Stand-in for the licence web service (not the real one): answers the SOAP requests of the
ICyveLio contract on loopback and always refuses: no grant, no update location, nothing else.
Usage: licence_service.py [PORT] (default 8731, 0 picks a free one); prints the port, then one
line a request."""
import http.server
import sys

BOOLS = {"isExecutable", "activateLicense", "addCompany"}
VOIDS = {"saveCompany", "requestOffer", "killLicenseUsage"}


class Handler(http.server.BaseHTTPRequestHandler):
    def do_POST(self):
        self.rfile.read(int(self.headers.get("Content-Length", 0)))
        op = self.headers.get("SOAPAction", "").strip('"').rsplit("/", 1)[-1]
        print("request:", op, flush=True)
        if op in BOOLS:
            result = "<%sResult>false</%sResult>" % (op, op)
        elif op == "registerTool":
            result = "<registerToolResult>0</registerToolResult>"
        elif op in VOIDS:
            result = ""
        else:
            result = '<%sResult xmlns:i="http://www.w3.org/2001/XMLSchema-instance" i:nil="true"/>' % op
        body = ('<s:Envelope xmlns:s="http://schemas.xmlsoap.org/soap/envelope/"><s:Body>'
                '<%sResponse xmlns="http://tempuri.org/">%s</%sResponse></s:Body></s:Envelope>' % (op, result, op)).encode()
        self.send_response(200)
        self.send_header("Content-Type", "text/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, *args):
        pass


server = http.server.HTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 8731), Handler)
print("listening on port", server.server_port, flush=True)
server.serve_forever()
