# Stand-in for the mail providers' SMTP delivery: an aiosmtpd handler that stores each message once
# in the Maildir of each of its recipients, ROOT/<address>, which dovecot serves to that user alone.
# start.sh loads it: python3 -m aiosmtpd -c deliver.Deliver ROOT
import mailbox
import os


class Deliver:
    def __init__(self, root):
        self.root = root

    @classmethod
    def from_cli(cls, parser, root):
        return cls(root)

    async def handle_DATA(self, server, session, envelope):
        owner = os.stat(self.root)
        for address in envelope.rcpt_tos:
            path = os.path.join(self.root, address.lower())
            mailbox.Maildir(path, create=True).add(envelope.content)
            # The folders are made as root (to hold port 25); dovecot reads them as their owner.
            for folder in (path, *(os.path.join(path, sub) for sub in ("new", "cur", "tmp"))):
                os.chown(folder, owner.st_uid, owner.st_gid)
        return "250 OK"
