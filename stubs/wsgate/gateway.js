// Stand-in for the web console's gateway, a server of another program that commands other machines:
// a WebSocket server at /wsgate on the address it is given (host:port, the ProxyServerUrl setting).
// It answers each connection with the host, port and machine GUID it was asked to reach, and each
// key it receives; it reaches no machine.
const http = require('http');
const { WebSocketServer } = require('ws');

const [host, port] = (process.argv[2] || '127.0.0.1:8091').split(':');
const server = http.createServer((request, response) => {
    response.writeHead(404);
    response.end();
});
new WebSocketServer({ server, path: '/wsgate' }).on('connection', (socket, request) => {
    const query = new URL(request.url, 'http://gateway').searchParams;
    socket.send(`Connected to host ${query.get('host')}, port ${query.get('port')}, machine ${query.get('pcb')}`);
    socket.on('message', data => {
        let message;
        try {
            message = JSON.parse(data);
        } catch (e) {
            return socket.close(1003, 'not JSON');
        }
        if (message.key !== undefined) {
            socket.send(`Key ${message.key} received`);
        }
    });
});
server.listen(Number(port), host);
