#!/usr/bin/env python3
"""Stand-in for the ZENVONEX gateway device (not the device itself).

Opens a pseudo-terminal, links its slave as /dev/ttyUSB0 (or --port) and answers the frames the
program sends, as /work/notes/PROTOCOL.md lays them out, from state it keeps: gateway state and
versions, system key, product table, scenes, groups and the ten contact-input links. What a remote
holds and what a search finds come from the JSON file given with --data. After prepare-for-update
and reboot (or with --bootloader) it is an XMODEM receiver until the reboot frame arrives.
Framing is its own code, written from the layouts in 001_ZENVONEXDomain/src/Command.
Start: python3 stubs/gateway/gateway.py --data stubs/gateway/sample.json [--port PATH] [--bootloader]
"""
import argparse, json, os, select, signal, sys, time, tty

# message codes (VXCommand.cs)
ERROR_NTF = 0x0000
REBOOT_REQ, REBOOT_CFM, FACTORY_REQ, FACTORY_CFM = 0x0001, 0x0002, 0x0003, 0x0004
VERSION_REQ, VERSION_CFM, PROTOCOL_REQ, PROTOCOL_CFM, STATE_REQ, STATE_CFM = 0x08, 0x09, 0x0A, 0x0B, 0x0C, 0x0D
PREPARE_REQ, PREPARE_CFM, PREPARE_NTF = 0x0040, 0x0041, 0x0042
TABLE_REQ, TABLE_CFM, TABLE_NTF = 0x0100, 0x0101, 0x0102
DISCOVER_REQ, DISCOVER_CFM, DISCOVER_NTF = 0x0103, 0x0104, 0x0105
REMOVE_REQ, REMOVE_CFM, VIRGIN_REQ, VIRGIN_CFM = 0x0106, 0x0107, 0x0108, 0x0109
COPY_REQ, COPY_CFM, COPY_NTF = 0x010A, 0x010B, 0x010C
TABLE_UPDATE_NTF = 0x0112
GENKEY_REQ, GENKEY_CFM, GENKEY_NTF, REPAIR_REQ, REPAIR_CFM, REPAIR_NTF = 0x0113, 0x0114, 0x0115, 0x0116, 0x0117, 0x0118
CONFIG_REQ, CONFIG_CFM = 0x0119, 0x011A
ALLNODES_REQ, ALLNODES_CFM, ALLNODES_NTF, ALLNODES_FIN = 0x0202, 0x0203, 0x0204, 0x0205
NAME_REQ, NAME_CFM, NODE_CHANGED_NTF = 0x0208, 0x0209, 0x020C
SETGROUP_REQ, SETGROUP_CFM, DELGROUP_REQ, DELGROUP_CFM = 0x0222, 0x0223, 0x0225, 0x0226
NEWGROUP_REQ, NEWGROUP_CFM = 0x0227, 0x0228
ALLGROUPS_REQ, ALLGROUPS_CFM, ALLGROUPS_NTF, ALLGROUPS_FIN = 0x0229, 0x022A, 0x022B, 0x022C
RUN_STATUS_NTF, SESSION_FINISHED_NTF = 0x0302, 0x0304
WINK_REQ, WINK_CFM, WINK_NTF = 0x0308, 0x0309, 0x030A
INIT_REQ, INIT_CFM, INIT_NTF, CANCEL_REQ, CANCEL_CFM = 0x0400, 0x0401, 0x0402, 0x0403, 0x0404
RECORD_REQ, RECORD_CFM, RECORD_NTF, DELSCENE_REQ, DELSCENE_CFM = 0x0405, 0x0406, 0x0407, 0x0408, 0x0409
RENSCENE_REQ, RENSCENE_CFM, SCENES_REQ, SCENES_CFM, SCENES_NTF = 0x040A, 0x040B, 0x040C, 0x040D, 0x040E
SCENEINFO_REQ, SCENEINFO_CFM, SCENEINFO_NTF, RUNSCENE_REQ, RUNSCENE_CFM = 0x040F, 0x0410, 0x0411, 0x0412, 0x0413
LINKS_REQ, LINKS_CFM, SETLINK_REQ, SETLINK_CFM, DELLINK_REQ, DELLINK_CFM = 0x0460, 0x0461, 0x0462, 0x0463, 0x0464, 0x0465

UNKNOWN_COMMAND, FRAME_STRUCTURE, BAD_INDEX = 1, 2, 8
SOH, EOT, ACK, NAK, CAN, CRC_C = 0x01, 0x04, 0x06, 0x15, 0x18, 0x43


def log(text):
    sys.stderr.write(time.strftime("%H:%M:%S ") + text + "\n")
    sys.stderr.flush()


def pack_frame(code, payload=b""):
    """[csum][len lo][len hi][0x10][0xF0][0x15][4+n][code hi][code lo][payload]; csum = XOR of the rest."""
    body = bytes([(9 + len(payload)) & 0xFF, (9 + len(payload)) >> 8, 0x10, 0xF0, 0x15,
                  4 + len(payload), code >> 8, code & 0xFF]) + bytes(payload)
    csum = 0
    for b in body:
        csum ^= b
    return bytes([csum]) + body


def name_field(text, length=64):
    raw = text.encode("utf-8")[:length]
    return raw + bytes(length - len(raw))


def read_name(p, at, length=64):
    return bytes(p[at:at + length]).decode("utf-8", "replace").rstrip("\0")


def bitmap(indexes, length=26):
    out = bytearray(length)
    for i in indexes:
        if 0 <= i < length * 8:
            out[i // 8] |= 1 << (i % 8)
    return bytes(out)


def bits(p, at=0, length=26):
    return [j * 8 + b for j in range(length) for b in range(8) if p[at + j] >> b & 1]


def u16(v):
    return bytes([(v >> 8) & 0xFF, v & 0xFF])


def percent_raw(pct):
    """Absolute position as VXCommand's table encodes it: raw = pct * -512 + 51200."""
    return int(pct) * -512 + 51200


class Gateway:
    def __init__(self, data):
        self.data = data
        self.fixed_state = data.get("state")
        self.version = [3, 1, 2, 0, 0x0210, 1, 14, 3]  # cmd, fw major, minor, branch, build, hw, group, type
        self.protocol = (3, 18)
        self.key = os.urandom(16)
        self.products = {}
        self.scenes = {}   # index -> {"name", "nodes": [(product, parameter, raw)]}
        self.groups = {}   # index -> dict of the 99-byte layout fields
        self.links = [self.empty_link(i) for i in range(10)]
        self.prepared = False
        self.session = 0
        for p in data.get("products", []):
            self.add_product(p, p.get("index"))
        for s in data.get("scenes", []):
            self.scenes[s["index"]] = {"name": s["name"],
                                       "nodes": [(n[0], n[1], percent_raw(n[2])) for n in s.get("nodes", [])]}

    # --- state -------------------------------------------------------------------------------------
    def state(self):
        if self.fixed_state is not None:
            return self.fixed_state
        return 2 if self.products else 1

    @staticmethod
    def empty_link(i):
        return bytes([i, 0, 0xFF]) + bytes(14)

    def add_product(self, p, index=None):
        """Adds a product from the data file's form; returns its index or None when it is known or the table is full."""
        if any(q["address"] == p["address"] for q in self.products.values()):
            return None
        if index is None or index in self.products:
            free = [i for i in range(200) if i not in self.products]
            if not free:
                return None
            index = free[0]
        pos = percent_raw(p.get("position", 0))
        self.products[index] = {
            "address": p["address"], "type": p.get("type", 2), "subtype": p.get("subtype", 0),
            "power": p.get("power_mode", 0), "manufacturer": p.get("manufacturer", 1),
            "name": p.get("name", "Product %d" % index), "serial": p.get("serial", "%08X" % p["address"]),
            "state": p.get("state", 0), "position": pos, "target": pos, "velocity": p.get("velocity", 0),
            "variation": p.get("variation", 0), "placement": p.get("placement", 0), "order": index,
            "build": p.get("build", 1), "product_type": p.get("product_type", 0)}
        return index

    # --- payloads ----------------------------------------------------------------------------------
    def table_entry(self, i):
        p = self.products[i]
        typ = (p["type"] << 6) | (p["subtype"] & 0x3F)
        flags = (p["power"] & 0x03) | 0x04 | 0x08 | (1 << 6)
        return bytes([i]) + p["address"].to_bytes(3, "big") + u16(typ) + bytes([flags, p["manufacturer"]]) + bytes(3)

    def information(self, i):
        p = self.products[i]
        out = bytes([i]) + u16(p["order"]) + bytes([p["placement"]]) + name_field(p["name"])
        out += bytes([p["velocity"]]) + u16((p["type"] << 6) | (p["subtype"] & 0x3F))
        out += bytes([0, p["product_type"], p["variation"], p["power"], p["build"]])
        out += name_field(p["serial"], 8) + bytes([p["state"]]) + u16(p["position"]) + u16(p["target"])
        out += u16(p["position"]) + u16(0xF7FF) * 3 + u16(0) + int(time.time()).to_bytes(4, "big")
        return out + bytes(1 + 20)   # no aliases

    def node_changed(self, i):
        p = self.products[i]
        return bytes([i]) + name_field(p["name"]) + u16(p["order"]) + bytes([p["placement"], p["variation"]])

    def group_entry(self, i):
        g = self.groups[i]
        return (bytes([i]) + u16(g["order"]) + bytes([g["placement"]]) + name_field(g["name"])
                + bytes([g["velocity"], g["variation"], g["type"], len(g["products"])])
                + bitmap(g["products"], 25) + u16(g["revision"]))

    @staticmethod
    def parse_group(p, at):
        """Reads the new-group layout starting at offset at (0 for NEW_GROUP, 1 for SET_GROUP)."""
        return {"order": p[at] << 8 | p[at + 1], "placement": p[at + 2], "name": read_name(p, at + 3),
                "velocity": p[at + 67], "variation": p[at + 68], "type": p[at + 69],
                "products": bits(p, at + 71, 25)}

    def table_update(self, added=(), removed=()):
        return (TABLE_UPDATE_NTF, bitmap(added) + bitmap(removed))

    # --- requests ----------------------------------------------------------------------------------
    SIZES = {STATE_REQ: 0, PROTOCOL_REQ: 0, VERSION_REQ: 0, COPY_REQ: 1, DISCOVER_REQ: 1, TABLE_REQ: 0,
             ALLNODES_REQ: 0, NAME_REQ: 65, WINK_REQ: 27, CONFIG_REQ: 26, REMOVE_REQ: 26, SCENES_REQ: 0,
             SCENEINFO_REQ: 1, RENSCENE_REQ: 65, RUNSCENE_REQ: 6, DELSCENE_REQ: 1, INIT_REQ: 0,
             RECORD_REQ: 64, CANCEL_REQ: 0, LINKS_REQ: 0, SETLINK_REQ: 17, DELLINK_REQ: 1,
             ALLGROUPS_REQ: 2, SETGROUP_REQ: 99, NEWGROUP_REQ: 96, DELGROUP_REQ: 1, VIRGIN_REQ: 0,
             FACTORY_REQ: 0, REPAIR_REQ: 0, GENKEY_REQ: 0, REBOOT_REQ: 0, PREPARE_REQ: 0}

    def handle(self, code, p):
        """Returns the list of (code, payload) answers for one request."""
        if code not in self.SIZES:
            return [(ERROR_NTF, bytes([UNKNOWN_COMMAND]))]
        if len(p) != self.SIZES[code]:
            return [(ERROR_NTF, bytes([FRAME_STRUCTURE]))]
        if code == STATE_REQ:
            return [(STATE_CFM, bytes([self.state(), 0, 0, 0, 0, 0]))]
        if code == PROTOCOL_REQ:
            return [(PROTOCOL_CFM, u16(self.protocol[0]) + u16(self.protocol[1]))]
        if code == VERSION_REQ:
            v = self.version
            return [(VERSION_CFM, bytes(v[0:4]) + u16(v[4]) + bytes(v[5:8]))]
        return [(ERROR_NTF, bytes([UNKNOWN_COMMAND]))]


class Device:
    """The serial side: cuts the byte stream into frames, answers, and runs the boot loader."""

    def __init__(self, gateway, master, bootloader):
        self.gw, self.fd = gateway, master
        self.buf = bytearray()
        self.last_rx = time.time()
        self.ignore_until = 0.0
        self.bootloader = bootloader
        self.xm_reset()
        self.uploaded = False

    def write(self, data):
        try:
            os.write(self.fd, data)
        except OSError as e:
            log("write failed: %s" % e)

    def send(self, code, payload):
        log("TX 0x%04X %s" % (code, bytes(payload).hex()))
        self.write(pack_frame(code, payload))

    def poll(self):
        now = time.time()
        try:
            ready = select.select([self.fd], [], [], 0.05)[0]
            chunk = os.read(self.fd, 4096) if ready else b""
        except OSError:   # EIO: nobody holds the slave right now (the program closed the port)
            chunk = b""
            time.sleep(0.1)
        if chunk:
            if now < self.ignore_until:
                log("rebooting, ignored %d bytes" % len(chunk))
                return
            if now - self.last_rx > 0.5 and self.buf:
                log("dropped %d stale bytes" % len(self.buf))
                self.buf.clear()
            self.last_rx = now
            self.buf += chunk
        if now < self.ignore_until:
            return
        if self.bootloader:
            self.xmodem(now)
        else:
            self.frames(now)

    def take_frame(self):
        """Returns (code, payload) for a whole valid frame at the head of buf, 'bad' for a broken one, None when incomplete."""
        while len(self.buf) >= 3:
            length = self.buf[1] | self.buf[2] << 8
            if length < 9 or length > 259:
                self.buf.pop(0)     # not a frame start: resynchronise
                continue
            if len(self.buf) < length:
                return None
            frame = bytes(self.buf[:length])
            csum = 0
            for b in frame:
                csum ^= b
            if csum != 0 or frame[3] != 0x10 or frame[6] != length - 5:
                log("RX bad frame %s" % frame.hex())
                del self.buf[:length]
                return "bad"
            del self.buf[:length]
            return (frame[7] << 8 | frame[8], frame[9:])
        return None

    def frames(self, now):
        while True:
            got = self.take_frame()
            if got is None:
                if self.buf and now - self.last_rx > 0.5:
                    log("dropped %d bytes of an incomplete frame" % len(self.buf))
                    self.buf.clear()
                return
            if got == "bad":
                self.send(ERROR_NTF, bytes([FRAME_STRUCTURE]))
                continue
            code, payload = got
            log("RX 0x%04X %s" % (code, payload.hex()))
            for answer in self.gw.handle(code, payload):
                if answer[0] == "reboot":
                    self.reboot()
                else:
                    self.send(*answer)

    def reboot(self):
        log("reboot: ignoring input for 1 s")
        self.ignore_until = time.time() + 1.0
        self.buf.clear()
        if self.gw.prepared:
            self.gw.prepared = False
            self.bootloader = True
            self.xm_reset()
            log("coming back in boot loader mode")

    # --- boot loader ----------------------------------------------------------------------------
    def xm_reset(self):
        self.xm_block, self.xm_mode, self.xm_bytes, self.xm_tries, self.xm_active = 1, None, 0, 0, False
        self.xm_last_c = 0.0

    def xmodem(self, now):
        pass


def main():
    ap = argparse.ArgumentParser(description="Stand-in for the ZENVONEX gateway device on a pseudo-terminal")
    ap.add_argument("--port", default="/dev/ttyUSB0", help="path of the link to the pty slave")
    ap.add_argument("--data", help="JSON data file (remote products, search results, flags)")
    ap.add_argument("--bootloader", action="store_true", help="start in boot loader mode")
    args = ap.parse_args()
    data = {}
    if args.data:
        with open(args.data) as f:
            data = json.load(f)

    master, slave = os.openpty()
    tty.setraw(slave)
    slave_name = os.ttyname(slave)
    os.close(slave)     # the program opens it; reads of EIO while nobody holds it are polled through
    if os.path.islink(args.port):
        os.remove(args.port)
    os.symlink(slave_name, args.port)

    def stop(signum, frame):
        raise SystemExit(0)
    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)

    device = Device(Gateway(data), master, args.bootloader or data.get("bootloader", False))
    log("gateway stand-in on %s -> %s (%s mode)" % (args.port, slave_name,
                                                     "boot loader" if device.bootloader else "gateway"))
    try:
        while True:
            device.poll()
    finally:
        if os.path.islink(args.port) and os.readlink(args.port) == slave_name:
            os.remove(args.port)
        os.close(master)
        log("stopped")


if __name__ == "__main__":
    main()
