#!/usr/bin/env python3
# Stand-in for the SMS gateway's SendSMS GET API (smsgatewayhub): receives the program's GETs on
# 127.0.0.1, keeps each message (number, text, sender) as a JSON line in <folder>/messages.jsonl
# and answers "Done" as the gateway does.
import json, os, sys, uuid
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import urlparse, parse_qs

PORT = int(sys.argv[1]) if len(sys.argv) > 1 else 14331
FOLDER = sys.argv[2] if len(sys.argv) > 2 else "/tmp/tableflow-sms"


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlparse(self.path)
        if not url.path.lower().endswith("/sendsms"):
            self.send_error(404)
            return
        q = {k.lower(): v[0] for k, v in parse_qs(url.query, keep_blank_values=True).items()}
        job = uuid.uuid4().hex
        message = {"number": q.get("number", ""), "text": q.get("text", ""), "sender": q.get("senderid", ""),
                   "templateId": q.get("dlttemplateid", ""), "jobId": job}
        with open(os.path.join(FOLDER, "messages.jsonl"), "a", encoding="utf-8") as f:
            f.write(json.dumps(message) + "\n")
        body = json.dumps({"ErrorCode": "000", "ErrorMessage": "Done", "JobId": job,
                           "MessageData": [{"Number": message["number"], "MessageId": job}]}).encode()
        self.send_response(200)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, *args):
        pass


if __name__ == "__main__":
    os.makedirs(FOLDER, exist_ok=True)
    HTTPServer(("127.0.0.1", PORT), Handler).serve_forever()
